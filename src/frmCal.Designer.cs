using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

namespace cal
{
	public partial class frmCal : System.Windows.Forms.Form
	{
		private void mnuRefresh_Click(object sender, System.EventArgs e)
		{
			InitializeJournalFiles();
			InitializeDocumentFiles();
			InitializeImageFiles();
			ReadBirthdays();
			ReadAnniversaries();
			ReadHolidays();
			blnNeedRedrawBackground = true;
			DrawCal(new System.DateTime(y, m, d));
		}

		private void txtHighlight_TextChanged(object sender, System.EventArgs e)
		{
			timerHighlight.Stop();
			HighlightLabels();
			txtHighlight.Focus();
			SendKeys.Send("{END}");
			timerHighlight.Start();
		}

		private void txtHighlight_Enter(object sender, System.EventArgs e)
		{
			blnInHighlightText = true;
		}

		private void txtHighlight_Leave(object sender, System.EventArgs e)
		{
			blnInHighlightText = false;
		}

		private void timerHighlight_Tick(object sender, System.EventArgs e)
		{
			if (intMain == 1) pMain1.Focus(); else pMain2.Focus();
			timerHighlight.Stop();
		}

		private void HighlightLabels()
		{
			int intd;
			try
			{
				for (intd = 1; intd < 32; intd++)
				{
					DoubleBufferPanel DisplayPanel = GetDayPanel(y, m, intd);
					if (DisplayPanel != null)
					{
						foreach (Control ctrl in DisplayPanel.Controls)
						{
							if (ctrl.Name.StartsWith("lbl_") &&
								!ctrl.Name.Contains("daymarker") &&
								!ctrl.Name.Contains("anniversay") &&
								!ctrl.Name.Contains("birthday") &&
								!ctrl.Name.Contains("holiday"))
							{
								if (txtHighlight.Text.Trim() == string.Empty)
								{
									ctrl.BackColor = System.Drawing.Color.FromArgb(0, colorDAYbg);
								}
								else
								{
									if (ctrl.Text.ToLower().Contains(txtHighlight.Text.ToLower().Trim()))
									{
										ctrl.BackColor = System.Drawing.Color.FromArgb(255, System.Drawing.Color.Yellow);
									}
									else
									{
										ctrl.BackColor = System.Drawing.Color.FromArgb(0, colorDAYbg);
									}
								}
							}
						}
					}
				}
			}
			catch (System.Exception)
			{
			}
		}
		#region continuation
		private void mnuShoppingList_Click(object sender, System.EventArgs e)
		{
			ShoppingList();
		}

		private void btnShoppingList_Click(object sender, System.EventArgs e)
		{

			ShoppingList();
		}

		private void fileSystemWatcher1_Changed(object sender, System.IO.FileSystemEventArgs e)
		{
			bool proceed = false;
			if (lastTimerTick_FileSystemWatcher == -1)
				proceed = true;
			else
			{
				if (System.DateTime.Now.Ticks - lastTimerTick_FileSystemWatcher > (10000))
				{
					proceed = true;
				}
			}
			lastTimerTick_FileSystemWatcher = System.DateTime.Now.Ticks;
			if (proceed)
			{
				switch (e.Name.ToLower())
				{
					case "addressbook.txt":
						DateTimeStamp_AddressBook = DateTime.MinValue;
						DrawCal(new System.DateTime(y, m, d));
						break;
					case "holidays.txt":
						DateTimeStamp_Holidays = DateTime.MinValue;
						ReadHolidays();
						DrawCal(new System.DateTime(y, m, d));
						break;
					case "birthdays.txt":
						DateTimeStamp_Birthdays = DateTime.MinValue;
						ReadBirthdays();
						DrawCal(new System.DateTime(y, m, d));
						break;
					case "anniversaries.txt":
						DateTimeStamp_Anniversaries = DateTime.MinValue;
						ReadAnniversaries();
						DrawCal(new System.DateTime(y, m, d));
						break;
					case "todo.txt":
						break;
					case "shoppinglist.txt":
						break;
				}
			}
		}

		#endregion
		#region Windows Form Designer generated code
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion
	}
}
