/*
 * Shows readme.txt from the program's base folder, read-only in a fixed-width font, with a Close
 * button that Esc also presses.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace cal
{
	/// <summary>
	/// Help > Read me: shows readme.txt, which ships beside cal.exe.
	/// </summary>
	public class frmReadme : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TextBox txtReadme;
		private System.Windows.Forms.Panel pBottom;
		private System.Windows.Forms.Button btnClose;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public frmReadme()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			try
			{
				// BaseDirectory is the folder the program was loaded from, not the working folder,
				// so the file is found however the program is started.
				string strFilename = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "readme.txt");
				txtReadme.Text = File.ReadAllText(strFilename);
			}
			catch (Exception ex)
			{
				// A read failure is shown in the box in place of the text, and the form still
				// opens.
				txtReadme.Text = "readme.txt cannot be read. " + ex.Message;
			}
			txtReadme.SelectionStart = 0;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.txtReadme = new System.Windows.Forms.TextBox();
			this.pBottom = new System.Windows.Forms.Panel();
			this.btnClose = new System.Windows.Forms.Button();
			this.pBottom.SuspendLayout();
			this.SuspendLayout();
			// 
			// txtReadme
			// 
			this.txtReadme.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtReadme.Font = new System.Drawing.Font("Courier New", 9F);
			this.txtReadme.Location = new System.Drawing.Point(0, 0);
			this.txtReadme.Multiline = true;
			this.txtReadme.Name = "txtReadme";
			this.txtReadme.ReadOnly = true;
			this.txtReadme.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtReadme.Size = new System.Drawing.Size(584, 427);
			this.txtReadme.TabIndex = 0;
			// 
			// pBottom
			// 
			this.pBottom.Controls.Add(this.btnClose);
			this.pBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pBottom.Location = new System.Drawing.Point(0, 427);
			this.pBottom.Name = "pBottom";
			this.pBottom.Size = new System.Drawing.Size(584, 34);
			this.pBottom.TabIndex = 1;
			// 
			// btnClose
			// 
			this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Location = new System.Drawing.Point(503, 5);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 23);
			this.btnClose.TabIndex = 0;
			this.btnClose.Text = "Close";
			this.btnClose.UseVisualStyleBackColor = true;
			// 
			// frmReadme
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(584, 461);
			this.Controls.Add(this.txtReadme);
			this.Controls.Add(this.pBottom);
			this.MinimizeBox = false;
			this.Name = "frmReadme";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Read me";
			this.pBottom.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
