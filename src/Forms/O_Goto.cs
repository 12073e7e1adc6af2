using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Olly_Script_Editro.Forms
{
	/// <summary>
	/// The Goto dialog. OK with a whole number hides it and passes the number to the editor
	/// through GoingTo; the editor answers for numbers out of range. Closing it only hides it,
	/// so that the editor can show it again.
	/// </summary>
	public class O_Goto : System.Windows.Forms.Form
	{
		public delegate void GoTo(int lineno);
		public event GoTo GoingTo;

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txt_line;
		private System.Windows.Forms.Button btn_ok;
		private System.Windows.Forms.Button btn_cancel;

		public O_Goto()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.txt_line = new System.Windows.Forms.TextBox();
			this.btn_ok = new System.Windows.Forms.Button();
			this.btn_cancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 12);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(72, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "Line number:";
			// 
			// txt_line
			// 
			this.txt_line.Location = new System.Drawing.Point(80, 8);
			this.txt_line.Name = "txt_line";
			this.txt_line.Size = new System.Drawing.Size(88, 20);
			this.txt_line.TabIndex = 1;
			this.txt_line.Text = "";
			// 
			// btn_ok
			// 
			this.btn_ok.Location = new System.Drawing.Point(8, 40);
			this.btn_ok.Name = "btn_ok";
			this.btn_ok.Size = new System.Drawing.Size(72, 24);
			this.btn_ok.TabIndex = 2;
			this.btn_ok.Text = "OK";
			this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
			// 
			// btn_cancel
			// 
			this.btn_cancel.Location = new System.Drawing.Point(96, 40);
			this.btn_cancel.Name = "btn_cancel";
			this.btn_cancel.Size = new System.Drawing.Size(72, 24);
			this.btn_cancel.TabIndex = 3;
			this.btn_cancel.Text = "Cancel";
			this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
			// 
			// O_Goto
			// 
			this.AcceptButton = this.btn_ok;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btn_cancel;
			this.ClientSize = new System.Drawing.Size(178, 74);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.txt_line);
			this.Controls.Add(this.btn_ok);
			this.Controls.Add(this.btn_cancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "O_Goto";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Goto";
			this.TopMost = true;
			this.Closing += new System.ComponentModel.CancelEventHandler(this.O_Goto_Closing);
			this.VisibleChanged += new System.EventHandler(this.O_Goto_VisibleChanged);
			this.ResumeLayout(false);

		}
		#endregion

		private void btn_ok_Click(object sender, System.EventArgs e)
		{
			int lineno;
			if(!int.TryParse(txt_line.Text.Trim(), NumberStyles.None, CultureInfo.InvariantCulture, out lineno))
			{
				MessageBox.Show("Enter a line number.", "Goto", MessageBoxButtons.OK, MessageBoxIcon.Information);
				txt_line.SelectAll();
				txt_line.Focus();
				return;
			}
			this.Hide();
			if(GoingTo != null)
				GoingTo(lineno);
		}

		private void btn_cancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void O_Goto_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The editor keeps this form and shows it again: hide it instead of letting it go.
			e.Cancel = true;
			this.Hide();
		}

		private void O_Goto_VisibleChanged(object sender, System.EventArgs e)
		{
			// Mono forgets TopMost once the form was hidden: set it anew each time it is shown.
			if(this.Visible)
			{
				this.TopMost = false;
				this.TopMost = true;
			}
		}
	}
}
