using System;
using System.Drawing;
using System.Windows.Forms;

namespace Olly_Script_Editro.Forms
{
	/// <summary>
	/// The Find dialog. Find Next passes what is typed, the direction and Match case to the editor
	/// through FindText; the editor does the search. Closing it only hides it, so that the editor
	/// can show it again.
	/// </summary>
	public class O_find : System.Windows.Forms.Form
	{
		/// <summary>
		/// direction is true to search down, false to search up.
		/// </summary>
		public delegate void SearchText(string text_to_find, bool direction, bool match_case);
		public event SearchText FindText;

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txt_find;
		private System.Windows.Forms.CheckBox chk_matchcase;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton rb_up;
		private System.Windows.Forms.RadioButton rb_down;
		private System.Windows.Forms.Button btn_findnext;
		private System.Windows.Forms.Button btn_cancel;

		public O_find()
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
			this.txt_find = new System.Windows.Forms.TextBox();
			this.chk_matchcase = new System.Windows.Forms.CheckBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.rb_up = new System.Windows.Forms.RadioButton();
			this.rb_down = new System.Windows.Forms.RadioButton();
			this.btn_findnext = new System.Windows.Forms.Button();
			this.btn_cancel = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 12);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(64, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "Find what:";
			// 
			// txt_find
			// 
			this.txt_find.Location = new System.Drawing.Point(72, 8);
			this.txt_find.Name = "txt_find";
			this.txt_find.Size = new System.Drawing.Size(184, 20);
			this.txt_find.TabIndex = 1;
			this.txt_find.Text = "";
			// 
			// chk_matchcase
			// 
			this.chk_matchcase.Location = new System.Drawing.Point(8, 56);
			this.chk_matchcase.Name = "chk_matchcase";
			this.chk_matchcase.Size = new System.Drawing.Size(88, 24);
			this.chk_matchcase.TabIndex = 2;
			this.chk_matchcase.Text = "Match case";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.rb_up);
			this.groupBox1.Controls.Add(this.rb_down);
			this.groupBox1.Location = new System.Drawing.Point(112, 40);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(144, 44);
			this.groupBox1.TabIndex = 3;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Direction";
			// 
			// rb_up
			// 
			this.rb_up.Location = new System.Drawing.Point(12, 16);
			this.rb_up.Name = "rb_up";
			this.rb_up.Size = new System.Drawing.Size(48, 20);
			this.rb_up.TabIndex = 0;
			this.rb_up.Text = "Up";
			// 
			// rb_down
			// 
			this.rb_down.Checked = true;
			this.rb_down.Location = new System.Drawing.Point(72, 16);
			this.rb_down.Name = "rb_down";
			this.rb_down.Size = new System.Drawing.Size(60, 20);
			this.rb_down.TabIndex = 1;
			this.rb_down.TabStop = true;
			this.rb_down.Text = "Down";
			// 
			// btn_findnext
			// 
			this.btn_findnext.Location = new System.Drawing.Point(272, 8);
			this.btn_findnext.Name = "btn_findnext";
			this.btn_findnext.Size = new System.Drawing.Size(80, 24);
			this.btn_findnext.TabIndex = 4;
			this.btn_findnext.Text = "Find Next";
			this.btn_findnext.Click += new System.EventHandler(this.btn_findnext_Click);
			// 
			// btn_cancel
			// 
			this.btn_cancel.Location = new System.Drawing.Point(272, 40);
			this.btn_cancel.Name = "btn_cancel";
			this.btn_cancel.Size = new System.Drawing.Size(80, 24);
			this.btn_cancel.TabIndex = 5;
			this.btn_cancel.Text = "Cancel";
			this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
			// 
			// O_find
			// 
			this.AcceptButton = this.btn_findnext;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btn_cancel;
			this.ClientSize = new System.Drawing.Size(362, 92);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.txt_find);
			this.Controls.Add(this.chk_matchcase);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.btn_findnext);
			this.Controls.Add(this.btn_cancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "O_find";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Find";
			this.TopMost = true;
			this.Closing += new System.ComponentModel.CancelEventHandler(this.O_find_Closing);
			this.VisibleChanged += new System.EventHandler(this.O_find_VisibleChanged);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void btn_findnext_Click(object sender, System.EventArgs e)
		{
			if(FindText != null)
				FindText(txt_find.Text, rb_down.Checked, chk_matchcase.Checked);
		}

		private void btn_cancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void O_find_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The editor keeps this form and shows it again: hide it instead of letting it go.
			e.Cancel = true;
			this.Hide();
		}

		private void O_find_VisibleChanged(object sender, System.EventArgs e)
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
