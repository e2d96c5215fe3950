/*
 * Takes a license number from the user. OK stores it on objFrmCal, writes it into options.txt
 * while keeping the file's other lines, and then closes; Cancel closes without change.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace cal
{
	/// <summary>
	/// Help > Enter License Number: OK keeps the number in objFrmCal.LicenseNumber and in the
	/// "License =" line of options.txt, which LoadOptions reads at the next start.
	/// </summary>
	public class frmEnterLicense : System.Windows.Forms.Form
	{
		public frmCal objFrmCal;
		private System.Windows.Forms.Label lblLicense;
		private System.Windows.Forms.TextBox txtLicense;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public frmEnterLicense()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The in-memory number is set first, so it stays even if writing options.txt fails
				// below.
				objFrmCal.LicenseNumber = txtLicense.Text.Trim();

				// options.txt keeps its other lines; the License line is replaced or added.
				string strFilename = Global.DataPath_Options + "\\options.txt";
				List<string> strLines = new List<string>();
				if (File.Exists(strFilename)) strLines.AddRange(File.ReadAllLines(strFilename));
				// Removes every line that, trimmed and lower-cased, starts with "license =". A
				// file holding "Notepad.exe = x" and "License = 123", with 456 entered, becomes
				// "Notepad.exe = x" and "License = 456", with the new line last.
				strLines.RemoveAll(delegate(string s) { return s.Trim().ToLower().StartsWith("license ="); });
				strLines.Add("License = " + objFrmCal.LicenseNumber);
				File.WriteAllLines(strFilename, strLines.ToArray());
			}
			catch (Exception ex)
			{
				MessageBox.Show("Cannot save the license number. " + ex.Message, "Error");
			}
			// Closes on success and on failure alike; any error has already been shown.
			this.Close();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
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
			this.lblLicense = new System.Windows.Forms.Label();
			this.txtLicense = new System.Windows.Forms.TextBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblLicense
			// 
			this.lblLicense.AutoSize = true;
			this.lblLicense.Location = new System.Drawing.Point(12, 15);
			this.lblLicense.Name = "lblLicense";
			this.lblLicense.Size = new System.Drawing.Size(87, 13);
			this.lblLicense.TabIndex = 0;
			this.lblLicense.Text = "License number:";
			// 
			// txtLicense
			// 
			this.txtLicense.Location = new System.Drawing.Point(105, 12);
			this.txtLicense.Name = "txtLicense";
			this.txtLicense.Size = new System.Drawing.Size(167, 20);
			this.txtLicense.TabIndex = 1;
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(116, 45);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(197, 45);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// frmEnterLicense
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(284, 80);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.txtLicense);
			this.Controls.Add(this.lblLicense);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmEnterLicense";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Enter License Number";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
