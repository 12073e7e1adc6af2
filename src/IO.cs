using System;
using System.Windows.Forms;

namespace IO
{
	/// <summary>
	/// The file commands behind New, Open, Save, Save As and Exit. box is the script's text box,
	/// filename the current file ("" while the script has none), flag true while the script has
	/// unsaved changes. Each returns the file name the script has afterwards.
	/// </summary>
	public class IO
	{
		private const string filter = "Script files (*.txt;*.osc)|*.txt;*.osc|All files (*.*)|*.*";

		public string NewFile(RichTextBox box, string filename, bool flag)
		{
			if(flag && ask(MessageBoxButtons.YesNo) == DialogResult.Yes)
				Save(box, filename, flag);
			return "";
		}

		public string Open(RichTextBox box, string filename, bool flag)
		{
			if(flag && ask(MessageBoxButtons.YesNo) == DialogResult.Yes)
				filename = Save(box, filename, flag);
			OpenFileDialog dialog = new OpenFileDialog();
			dialog.Filter = filter;
			if(dialog.ShowDialog() != DialogResult.OK)
				return filename;
			box.Text = System.IO.File.ReadAllText(dialog.FileName);
			return dialog.FileName;
		}

		public string Save(RichTextBox box, string filename, bool flag)
		{
			if(filename == "")
				return SaveAs(box, filename, flag);
			System.IO.File.WriteAllText(filename, box.Text);
			return filename;
		}

		public string SaveAs(RichTextBox box, string filename, bool flag)
		{
			SaveFileDialog dialog = new SaveFileDialog();
			dialog.Filter = filter;
			dialog.DefaultExt = "txt";
			dialog.AddExtension = true;
			if(dialog.ShowDialog() != DialogResult.OK)
				return filename;
			System.IO.File.WriteAllText(dialog.FileName, box.Text);
			return dialog.FileName;
		}

		/// <summary>
		/// True means "do not close": Cancel, or Yes whose save dialog was cancelled.
		/// </summary>
		public bool quit(RichTextBox box, string filename, bool flag)
		{
			if(!flag)
				return false;
			DialogResult result = ask(MessageBoxButtons.YesNoCancel);
			if(result == DialogResult.Yes)
				return Save(box, filename, flag) == "";
			return result == DialogResult.Cancel;
		}

		private DialogResult ask(MessageBoxButtons buttons)
		{
			return MessageBox.Show("The script has changed.\nDo you want to save the changes?", "Script Editor", buttons, MessageBoxIcon.Question);
		}
	}
}
