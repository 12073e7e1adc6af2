/*
 * Collects a search string, its replacement and a case flag, and hands them to subscribers of
 * ReplaceText. Enter acts as Replace and Escape as Cancel. Every way of closing runs through the
 * Closing handler, which cancels the close and hides the form, so the same instance can be shown
 * again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Olly_Script_Editro.Forms
{
	/// <summary>
	/// The Replace dialog. Replace and Replace All pass what is typed and Match case to the editor
	/// through ReplaceText; the editor does the replacing. Closing it only hides it, so that the
	/// editor can show it again.
	/// </summary>
	public class O_Replace : System.Windows.Forms.Form
	{
		/// <summary>
		/// ReplaceAll is false from Replace and true from Replace All. before and after are the
		/// boxes' raw texts, untrimmed, so an empty Find what arrives as "".
		/// </summary>
		public delegate void DoReplace(string before, string after, bool ReplaceAll, bool match_case);
		public event DoReplace ReplaceText;

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txt_find;
		private System.Windows.Forms.TextBox txt_replace;
		private System.Windows.Forms.CheckBox chk_matchcase;
		private System.Windows.Forms.Button btn_replace;
		private System.Windows.Forms.Button btn_replaceall;
		private System.Windows.Forms.Button btn_cancel;

		public O_Replace()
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
			this.label2 = new System.Windows.Forms.Label();
			this.txt_find = new System.Windows.Forms.TextBox();
			this.txt_replace = new System.Windows.Forms.TextBox();
			this.chk_matchcase = new System.Windows.Forms.CheckBox();
			this.btn_replace = new System.Windows.Forms.Button();
			this.btn_replaceall = new System.Windows.Forms.Button();
			this.btn_cancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 12);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(80, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "Find what:";
			// 
			// txt_find
			// 
			this.txt_find.Location = new System.Drawing.Point(88, 8);
			this.txt_find.Name = "txt_find";
			this.txt_find.Size = new System.Drawing.Size(168, 20);
			this.txt_find.TabIndex = 1;
			this.txt_find.Text = "";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 44);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(80, 16);
			this.label2.TabIndex = 2;
			this.label2.Text = "Replace with:";
			// 
			// txt_replace
			// 
			this.txt_replace.Location = new System.Drawing.Point(88, 40);
			this.txt_replace.Name = "txt_replace";
			this.txt_replace.Size = new System.Drawing.Size(168, 20);
			this.txt_replace.TabIndex = 3;
			this.txt_replace.Text = "";
			// 
			// chk_matchcase
			// 
			this.chk_matchcase.Location = new System.Drawing.Point(8, 72);
			this.chk_matchcase.Name = "chk_matchcase";
			this.chk_matchcase.Size = new System.Drawing.Size(88, 24);
			this.chk_matchcase.TabIndex = 4;
			this.chk_matchcase.Text = "Match case";
			// 
			// btn_replace
			// 
			this.btn_replace.Location = new System.Drawing.Point(272, 8);
			this.btn_replace.Name = "btn_replace";
			this.btn_replace.Size = new System.Drawing.Size(80, 24);
			this.btn_replace.TabIndex = 5;
			this.btn_replace.Text = "Replace";
			this.btn_replace.Click += new System.EventHandler(this.btn_replace_Click);
			// 
			// btn_replaceall
			// 
			this.btn_replaceall.Location = new System.Drawing.Point(272, 40);
			this.btn_replaceall.Name = "btn_replaceall";
			this.btn_replaceall.Size = new System.Drawing.Size(80, 24);
			this.btn_replaceall.TabIndex = 6;
			this.btn_replaceall.Text = "Replace All";
			this.btn_replaceall.Click += new System.EventHandler(this.btn_replaceall_Click);
			// 
			// btn_cancel
			// 
			this.btn_cancel.Location = new System.Drawing.Point(272, 72);
			this.btn_cancel.Name = "btn_cancel";
			this.btn_cancel.Size = new System.Drawing.Size(80, 24);
			this.btn_cancel.TabIndex = 7;
			this.btn_cancel.Text = "Cancel";
			this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
			// 
			// O_Replace
			// 
			this.AcceptButton = this.btn_replace;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btn_cancel;
			this.ClientSize = new System.Drawing.Size(362, 106);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.txt_find);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.txt_replace);
			this.Controls.Add(this.chk_matchcase);
			this.Controls.Add(this.btn_replace);
			this.Controls.Add(this.btn_replaceall);
			this.Controls.Add(this.btn_cancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "O_Replace";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Replace";
			this.TopMost = true;
			this.Closing += new System.ComponentModel.CancelEventHandler(this.O_Replace_Closing);
			this.VisibleChanged += new System.EventHandler(this.O_Replace_VisibleChanged);
			this.ResumeLayout(false);

		}
		#endregion

		private void btn_replace_Click(object sender, System.EventArgs e)
		{
			// With no subscriber the click does nothing. The dialog stays open either way, so
			// Replace can be pressed again and again.
			if(ReplaceText != null)
				ReplaceText(txt_find.Text, txt_replace.Text, false, chk_matchcase.Checked);
		}

		private void btn_replaceall_Click(object sender, System.EventArgs e)
		{
			if(ReplaceText != null)
				ReplaceText(txt_find.Text, txt_replace.Text, true, chk_matchcase.Checked);
		}

		private void btn_cancel_Click(object sender, System.EventArgs e)
		{
			// Close raises Closing, which cancels and hides, so the typed texts and Match case are
			// still there when the form is shown again.
			this.Close();
		}

		private void O_Replace_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The editor keeps this form and shows it again: hide it instead of letting it go.
			e.Cancel = true;
			this.Hide();
		}

		private void O_Replace_VisibleChanged(object sender, System.EventArgs e)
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
