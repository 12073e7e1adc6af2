using System;
using System.Drawing;
using System.Windows.Forms;

namespace Olly_Script_Editro.Forms
{
	/// <summary>
	/// The About dialog: the program's name, version and author, and an OK button. The editor
	/// makes a new one each time and shows it with ShowDialog().
	/// </summary>
	public class O_about : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button btn_ok;

		public O_about()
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
			this.btn_ok = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(208, 64);
			this.label1.TabIndex = 0;
			this.label1.Text = "Script Editor V2.0\nWritten by jdoe\nmail any bug to\njdoe@mail.example";
			// 
			// btn_ok
			// 
			this.btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btn_ok.Location = new System.Drawing.Point(80, 88);
			this.btn_ok.Name = "btn_ok";
			this.btn_ok.Size = new System.Drawing.Size(72, 24);
			this.btn_ok.TabIndex = 1;
			this.btn_ok.Text = "OK";
			// 
			// O_about
			// 
			this.AcceptButton = this.btn_ok;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btn_ok;
			this.ClientSize = new System.Drawing.Size(234, 122);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.btn_ok);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "O_about";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "About me";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
