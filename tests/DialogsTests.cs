/*
 * Drives the editor's find, replace, goto and configuration dialogs through the Editor fixture.
 * Each test puts a script in richTextBox1 and reaches a dialog from Main_Form's private field. It
 * fills the dialog's boxes with Type, clicks with Press, then checks the script's text or
 * selection and whether the dialog is still visible.
 */
using System.Windows.Forms;
using Olly_Script_Editro.Forms;
using Xunit;

namespace ScriptEditor.Tests
{
	/// <summary>
	/// Each dialog as Main_Form's constructor joins it to the editor: fill its boxes, click its
	/// button, read the script. None opens a modal window.
	/// </summary>
	public class DialogsTests
	{
		static void Type(Form dialog, string box, string text)
		{
			((TextBox)dialog.Controls[box]).Text = text;
		}

		static void Press(Form dialog, string button)
		{
			((Button)dialog.Controls[button]).PerformClick();
			// Lets the messages queued by the click run before the test reads the result.
			Application.DoEvents();
		}

		[Fact]
		public void FindNextSelectsTheMatchAfterTheCaretThenTheNextOne()
		{
			using (var e = new Editor())
			{
				var box = e.Get<cyviza.TxtBox>("richTextBox1");
				box.Text = "nop\nmov eax, 1\nmov ebx, 2";
				box.Select(0, 0);
				e.Click("menu_find");
				var find = e.Get<O_find>("frm_find");
				Type(find, "txt_find", "mov");
				Press(find, "btn_findnext");
				// "nop\n" is four characters, so the first "mov" starts at 4 and is selected with
				// its length 3.
				Assert.Equal(4, box.SelectionStart);
				Assert.Equal(3, box.SelectionLength);
				Press(find, "btn_findnext");
				// "mov eax, 1\n" is eleven characters, so the next match starts at 4 + 11 = 15.
				Assert.Equal(15, box.SelectionStart);
				Press(find, "btn_cancel");
				Assert.False(find.Visible);
			}
		}

		[Fact]
		public void ReplaceAllWithMatchCaseLeavesOtherCases()
		{
			using (var e = new Editor())
			{
				var box = e.Get<cyviza.TxtBox>("richTextBox1");
				box.Text = "MOV eax, 1\nmov ebx, 2\nmov ecx, 3";
				e.Click("menu_replace");
				var replace = e.Get<O_Replace>("frm_replace");
				Type(replace, "txt_find", "mov");
				Type(replace, "txt_replace", "xor");
				((CheckBox)replace.Controls["chk_matchcase"]).Checked = true;
				Press(replace, "btn_replaceall");
				// Only the lower-case matches change; the upper-case MOV on the first line stays.
				Assert.Equal("MOV eax, 1\nxor ebx, 2\nxor ecx, 3", box.Text);
				Press(replace, "btn_cancel");
			}
		}

		[Fact]
		public void GotoPutsTheCaretOnTheLineAndHides()
		{
			using (var e = new Editor())
			{
				var box = e.Get<cyviza.TxtBox>("richTextBox1");
				box.Text = "var x\nmov x, 1\ninc x\nret";
				e.Click("menuItem1");
				var go = e.Get<O_Goto>("frm_goto");
				Type(go, "txt_line", "3");
				Press(go, "btn_ok");
				Assert.Equal(15, box.SelectionStart);
				Assert.False(go.Visible);
			}
		}

		[Fact]
		public void ConfigurationOkAppendsTheSignatureAndHides()
		{
			using (var e = new Editor())
			{
				var box = e.Get<cyviza.TxtBox>("richTextBox1");
				box.Text = "run\n";
				var conf = e.Get<Configuration>("frm_conf");
				conf.Show();
				Type(conf, "txt_author", "jane");
				Type(conf, "txt_packer", "UPX");
				Type(conf, "txt_program", "notepad.exe");
				Type(conf, "txt_level", "easy");
				Press(conf, "btn_ok");
				Assert.StartsWith("run\n/*", box.Text);
				foreach (string entry in new[] { "Author: jane", "Packer: UPX", "Script for: notepad.exe", "Level: easy" })
					Assert.Contains(entry, box.Text);
				Assert.False(conf.Visible);
			}
		}
	}
}
