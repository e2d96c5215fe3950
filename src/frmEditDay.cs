/*
 * Edits the items of one day. The caller sets the date fields and texts, BuildControls shows them,
 * and the user edits one item per line. OK and the three navigation buttons call SaveDay only when
 * the text was edited, then close; the navigation buttons also raise one boolGoto flag for the
 * caller to act on. SaveDay rewrites cal.txt and records each date it touches in
 * objFrmCal.RedrawDates, while Cancel or Esc closes without saving.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace cal
{
	/// <summary>
	/// The day's dialog. frmCal.EditDay fills the fields, calls BuildControls and shows it; after
	/// it closes, EditDay reads RedrawCal and the boolGoto flags. Each line of the box is one item,
	/// "MM/DD/YYYY description" or just the description.
	/// </summary>
	public class frmEditDay : System.Windows.Forms.Form
	{
		/// <summary>
		/// Must be set before any save, because SaveDay adds the dates it writes to this form's
		/// RedrawDates.
		/// </summary>
		public frmCal objFrmCal;
		public string notepadexe = "notepad.exe";
		/// <summary>
		/// Set only after cal.txt has been written, so a failed or skipped save leaves it false.
		/// </summary>
		public bool RedrawCal = false;
		public bool boolChanged = false;
		public bool boolGotoNextDay = false;
		public bool boolGotoPrevDay = false;
		public bool boolGotoToday = false;
		/// <summary>
		/// m, d and y must form a valid date before BuildControls or SaveDay, or the DateTime
		/// constructor throws; the defaults of 0 do not form one.
		/// </summary>
		public int m = 0;
		public int d = 0;
		public int y = 0;
		public string strDayItems = string.Empty;
		public string strHoliday = string.Empty;
		public string strBirthdays = string.Empty;
		private System.Windows.Forms.Panel pTop;
		private System.Windows.Forms.Label lblHoliday;
		private System.Windows.Forms.Label lblBirthdays;
		private System.Windows.Forms.Panel pBottom;
		private System.Windows.Forms.Button btnPrevDay;
		private System.Windows.Forms.Button btnToday;
		private System.Windows.Forms.Button btnNextDay;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.TextBox txtDayItems;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public frmEditDay()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Shows the day: its date in the caption, its holidays and birthdays above the items.
		/// </summary>
		public void BuildControls()
		{
			this.Text = new DateTime(y, m, d).ToLongDateString();
			lblHoliday.Text = strHoliday;
			lblBirthdays.Text = strBirthdays;
			txtDayItems.Text = strDayItems;
			// Puts the caret after the last item, ready for a new line.
			txtDayItems.SelectionStart = txtDayItems.Text.Length;
			this.ActiveControl = txtDayItems;
			// Filling the box raises TextChanged; only the user's changes count.
			boolChanged = false;
		}

		/// <summary>
		/// Writes the box to cal.txt. Every line not dated this day stays, in order; each non-blank
		/// line of the box becomes "MM/DD/YYYY N description", dated by its own M/D/Y when it
		/// starts with one, else by this day. The dates written are redrawn by EditDay. The previous
		/// cal.txt is kept as cal.bak.
		/// </summary>
		private void SaveDay()
		{
			try
			{
				string strFilename = Global.DataPath_Data + "\\cal.txt";
				DateTime dtDay = new DateTime(y, m, d);
				List<string> strLines = new List<string>();
				if (File.Exists(strFilename))
				{
					foreach (string strLine in File.ReadAllLines(strFilename))
					{
						// Drops each existing line dated this day. Lines GetLineDate cannot read,
						// such as // comments, return MinValue and are kept for any real day.
						if (clsCommon.GetLineDate(strLine) != dtDay) strLines.Add(strLine);
					}
				}
				// The day is listed for redrawing even when the box was emptied, since its old
				// items are gone.
				objFrmCal.RedrawDates.Add(dtDay);

				foreach (string strBoxLine in txtDayItems.Lines)
				{
					string strItem = strBoxLine.Trim();
					DateTime dtItem = clsCommon.GetLineDate(strItem);
					// A line "3/5/2025 Dentist" is dated 3/5/2025 and keeps "Dentist". "Call Sam"
					// or "1/2 Call Sam" has no three-part date and goes whole under this day.
					// "3/5/2025" alone becomes empty and is skipped.
					if (dtItem == DateTime.MinValue)
						dtItem = dtDay;
					else
						strItem = strItem.IndexOf(" ") == -1 ? string.Empty : strItem.Substring(strItem.IndexOf(" ") + 1).Trim();
					if (strItem == string.Empty) continue;

					// The example above is written as "03/05/2025 N Dentist". An item for another
					// date is added beside that date's existing lines, which stay.
					strLines.Add(dtItem.Month.ToString("00") + "/" + dtItem.Day.ToString("00") + "/" + dtItem.Year.ToString("0000") + " N " + strItem);
					objFrmCal.RedrawDates.Add(dtItem);
				}

				// The copy is made just before the write, so cal.bak holds the file as it was
				// before this save.
				if (File.Exists(strFilename)) File.Copy(strFilename, Global.DataPath_Data + "\\cal.bak", true);
				File.WriteAllLines(strFilename, strLines.ToArray());
				RedrawCal = true;
			}
			catch (Exception ex)
			{
				MessageBox.Show("Cannot save the day. " + ex.Message, "Error");
			}
		}

		private void txtDayItems_TextChanged(object sender, System.EventArgs e)
		{
			boolChanged = true;
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			if (boolChanged) SaveDay();
			this.Close();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void btnPrevDay_Click(object sender, System.EventArgs e)
		{
			if (boolChanged) SaveDay();
			// Set even if SaveDay failed, because SaveDay only shows its error and then the move
			// goes on.
			boolGotoPrevDay = true;
			this.Close();
		}

		private void btnNextDay_Click(object sender, System.EventArgs e)
		{
			if (boolChanged) SaveDay();
			boolGotoNextDay = true;
			this.Close();
		}

		private void btnToday_Click(object sender, System.EventArgs e)
		{
			if (boolChanged) SaveDay();
			boolGotoToday = true;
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
			this.pTop = new System.Windows.Forms.Panel();
			this.lblBirthdays = new System.Windows.Forms.Label();
			this.lblHoliday = new System.Windows.Forms.Label();
			this.pBottom = new System.Windows.Forms.Panel();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnNextDay = new System.Windows.Forms.Button();
			this.btnToday = new System.Windows.Forms.Button();
			this.btnPrevDay = new System.Windows.Forms.Button();
			this.txtDayItems = new System.Windows.Forms.TextBox();
			this.pTop.SuspendLayout();
			this.pBottom.SuspendLayout();
			this.SuspendLayout();
			// 
			// pTop
			// 
			this.pTop.AutoSize = true;
			this.pTop.Controls.Add(this.lblBirthdays);
			this.pTop.Controls.Add(this.lblHoliday);
			this.pTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.pTop.Location = new System.Drawing.Point(0, 0);
			this.pTop.Name = "pTop";
			this.pTop.Padding = new System.Windows.Forms.Padding(3);
			this.pTop.Size = new System.Drawing.Size(484, 32);
			this.pTop.TabIndex = 0;
			// 
			// lblBirthdays
			// 
			this.lblBirthdays.AutoSize = true;
			this.lblBirthdays.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblBirthdays.Location = new System.Drawing.Point(3, 16);
			this.lblBirthdays.Name = "lblBirthdays";
			this.lblBirthdays.Size = new System.Drawing.Size(0, 13);
			this.lblBirthdays.TabIndex = 1;
			// 
			// lblHoliday
			// 
			this.lblHoliday.AutoSize = true;
			this.lblHoliday.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblHoliday.Location = new System.Drawing.Point(3, 3);
			this.lblHoliday.Name = "lblHoliday";
			this.lblHoliday.Size = new System.Drawing.Size(0, 13);
			this.lblHoliday.TabIndex = 0;
			// 
			// pBottom
			// 
			this.pBottom.Controls.Add(this.btnCancel);
			this.pBottom.Controls.Add(this.btnOK);
			this.pBottom.Controls.Add(this.btnNextDay);
			this.pBottom.Controls.Add(this.btnToday);
			this.pBottom.Controls.Add(this.btnPrevDay);
			this.pBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pBottom.Location = new System.Drawing.Point(0, 227);
			this.pBottom.Name = "pBottom";
			this.pBottom.Size = new System.Drawing.Size(484, 34);
			this.pBottom.TabIndex = 2;
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(406, 5);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(72, 23);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.Location = new System.Drawing.Point(328, 5);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(72, 23);
			this.btnOK.TabIndex = 3;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnNextDay
			// 
			this.btnNextDay.Location = new System.Drawing.Point(184, 5);
			this.btnNextDay.Name = "btnNextDay";
			this.btnNextDay.Size = new System.Drawing.Size(90, 23);
			this.btnNextDay.TabIndex = 2;
			this.btnNextDay.Text = "Next Day >>";
			this.btnNextDay.UseVisualStyleBackColor = true;
			this.btnNextDay.Click += new System.EventHandler(this.btnNextDay_Click);
			// 
			// btnToday
			// 
			this.btnToday.Location = new System.Drawing.Point(102, 5);
			this.btnToday.Name = "btnToday";
			this.btnToday.Size = new System.Drawing.Size(76, 23);
			this.btnToday.TabIndex = 1;
			this.btnToday.Text = "Today";
			this.btnToday.UseVisualStyleBackColor = true;
			this.btnToday.Click += new System.EventHandler(this.btnToday_Click);
			// 
			// btnPrevDay
			// 
			this.btnPrevDay.Location = new System.Drawing.Point(6, 5);
			this.btnPrevDay.Name = "btnPrevDay";
			this.btnPrevDay.Size = new System.Drawing.Size(90, 23);
			this.btnPrevDay.TabIndex = 0;
			this.btnPrevDay.Text = "<< Previous Day";
			this.btnPrevDay.UseVisualStyleBackColor = true;
			this.btnPrevDay.Click += new System.EventHandler(this.btnPrevDay_Click);
			// 
			// txtDayItems
			// 
			this.txtDayItems.AcceptsReturn = true;
			this.txtDayItems.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtDayItems.Location = new System.Drawing.Point(0, 32);
			this.txtDayItems.Multiline = true;
			this.txtDayItems.Name = "txtDayItems";
			this.txtDayItems.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtDayItems.Size = new System.Drawing.Size(484, 195);
			this.txtDayItems.TabIndex = 1;
			this.txtDayItems.TextChanged += new System.EventHandler(this.txtDayItems_TextChanged);
			// 
			// frmEditDay
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(484, 261);
			this.Controls.Add(this.txtDayItems);
			this.Controls.Add(this.pBottom);
			this.Controls.Add(this.pTop);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(500, 300);
			this.Name = "frmEditDay";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Day";
			this.pTop.ResumeLayout(false);
			this.pTop.PerformLayout();
			this.pBottom.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
