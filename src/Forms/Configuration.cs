using System;
using System.Drawing;
using System.Windows.Forms;

namespace Olly_Script_Editro.Forms
{
	/// <summary>
	/// The Configure Script dialog. OK passes the four entries to the editor through
	/// writeSignature, which appends the signature block, and closes the dialog; Cancel closes it
	/// without. The editor shows it both with Show() and with ShowDialog(); closing it only hides
	/// it, so that the editor can show it again.
	/// </summary>
	public class Configuration : System.Windows.Forms.Form
	{
		/// <summary>
		/// program is the program that the script is for.
		/// </summary>
		public delegate void Write_configuration(string author, string packer, string level, string program);
		public event Write_configuration writeSignature;

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txt_author;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txt_packer;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox txt_program;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox txt_level;
		private System.Windows.Forms.Button btn_ok;
		private System.Windows.Forms.Button btn_cancel;

		public Configuration()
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
			this.txt_author = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.txt_packer = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.txt_program = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.txt_level = new System.Windows.Forms.TextBox();
			this.btn_ok = new System.Windows.Forms.Button();
			this.btn_cancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 12);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(64, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "Author:";
			// 
			// txt_author
			// 
			this.txt_author.Location = new System.Drawing.Point(72, 8);
			this.txt_author.Name = "txt_author";
			this.txt_author.Size = new System.Drawing.Size(192, 20);
			this.txt_author.TabIndex = 1;
			this.txt_author.Text = "";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 44);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(64, 16);
			this.label2.TabIndex = 2;
			this.label2.Text = "Packer:";
			// 
			// txt_packer
			// 
			this.txt_packer.Location = new System.Drawing.Point(72, 40);
			this.txt_packer.Name = "txt_packer";
			this.txt_packer.Size = new System.Drawing.Size(192, 20);
			this.txt_packer.TabIndex = 3;
			this.txt_packer.Text = "";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(8, 76);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(64, 16);
			this.label3.TabIndex = 4;
			this.label3.Text = "Script for:";
			// 
			// txt_program
			// 
			this.txt_program.Location = new System.Drawing.Point(72, 72);
			this.txt_program.Name = "txt_program";
			this.txt_program.Size = new System.Drawing.Size(192, 20);
			this.txt_program.TabIndex = 5;
			this.txt_program.Text = "";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(8, 108);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(64, 16);
			this.label4.TabIndex = 6;
			this.label4.Text = "Level:";
			// 
			// txt_level
			// 
			this.txt_level.Location = new System.Drawing.Point(72, 104);
			this.txt_level.Name = "txt_level";
			this.txt_level.Size = new System.Drawing.Size(192, 20);
			this.txt_level.TabIndex = 7;
			this.txt_level.Text = "";
			// 
			// btn_ok
			// 
			this.btn_ok.Location = new System.Drawing.Point(104, 136);
			this.btn_ok.Name = "btn_ok";
			this.btn_ok.Size = new System.Drawing.Size(72, 24);
			this.btn_ok.TabIndex = 8;
			this.btn_ok.Text = "OK";
			this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
			// 
			// btn_cancel
			// 
			this.btn_cancel.Location = new System.Drawing.Point(192, 136);
			this.btn_cancel.Name = "btn_cancel";
			this.btn_cancel.Size = new System.Drawing.Size(72, 24);
			this.btn_cancel.TabIndex = 9;
			this.btn_cancel.Text = "Cancel";
			this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
			// 
			// Configuration
			// 
			this.AcceptButton = this.btn_ok;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btn_cancel;
			this.ClientSize = new System.Drawing.Size(274, 170);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.txt_author);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.txt_packer);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.txt_program);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.txt_level);
			this.Controls.Add(this.btn_ok);
			this.Controls.Add(this.btn_cancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Configuration";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Configure Script";
			this.TopMost = true;
			this.Closing += new System.ComponentModel.CancelEventHandler(this.Configuration_Closing);
			this.VisibleChanged += new System.EventHandler(this.Configuration_VisibleChanged);
			this.ResumeLayout(false);

		}
		#endregion

		private void btn_ok_Click(object sender, System.EventArgs e)
		{
			if(writeSignature != null)
				writeSignature(txt_author.Text, txt_packer.Text, txt_level.Text, txt_program.Text);
			this.Close();
		}

		private void btn_cancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void Configuration_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Shown with ShowDialog() the form is only hidden when it closes, and cancelling would
			// leave the editor disabled under Mono. Shown with Show() it would be disposed: hide it.
			if(!this.Modal)
			{
				e.Cancel = true;
				this.Hide();
			}
		}

		private void Configuration_VisibleChanged(object sender, System.EventArgs e)
		{
			// Mono forgets TopMost once the form was hidden: set it anew each time it is shown.
			// It also disables a form given to ShowDialog() when it was once shown with Show(),
			// so that none of its controls would answer.
			if(this.Visible)
			{
				this.TopMost = false;
				this.TopMost = true;
				if(this.Modal && !this.Enabled)
					this.Enabled = true;
			}
		}
	}
}
