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
								!ctrl.Name.Contains("anniversary") &&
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
				if (System.DateTime.Now.Ticks - lastTimerTick_FileSystemWatcher > System.TimeSpan.TicksPerMillisecond)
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

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Panel pBottom;
		private System.Windows.Forms.Button btnShoppingList;
		private System.Windows.Forms.Label lblInfo;
		private System.Windows.Forms.Button btnTodo;
		private System.Windows.Forms.Button btnAddressBook;
		private System.Windows.Forms.Panel pTop;
		private System.Windows.Forms.TextBox txtHighlight;
		private System.Windows.Forms.Label lblHighlight;
		private System.Windows.Forms.PictureBox picRedButton;
		private System.Windows.Forms.PictureBox picJournalTemplateNew;
		private System.Windows.Forms.PictureBox picJournalTemplate;
		private System.Windows.Forms.ComboBox cboDocuments;
		private System.Windows.Forms.Button btnPrint;
		private System.Windows.Forms.Button btnFind;
		private System.Windows.Forms.Button btnNextMonth;
		private System.Windows.Forms.Button btnPrevMonth;
		private System.Windows.Forms.Button btnToday;
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem mnuFile;
		private System.Windows.Forms.ToolStripMenuItem mnuAddressBook;
		private System.Windows.Forms.ToolStripMenuItem mnuAnniversaries;
		private System.Windows.Forms.ToolStripMenuItem mnuBirthdays;
		private System.Windows.Forms.ToolStripMenuItem mnuHolidays;
		private System.Windows.Forms.ToolStripMenuItem mnuShoppingList;
		private System.Windows.Forms.ToolStripMenuItem mnuTodoList;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripMenuItem mnuDocuments;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem mnuExit;
		private System.Windows.Forms.ToolStripMenuItem mnuPrintMainMenu;
		private System.Windows.Forms.ToolStripMenuItem mnuPrintCalendar;
		private System.Windows.Forms.ToolStripMenuItem mnuPrintDaySheet;
		private System.Windows.Forms.ToolStripMenuItem mnuEdit;
		private System.Windows.Forms.ToolStripMenuItem mnuFind;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripMenuItem mnuRefresh;
		private System.Windows.Forms.ToolStripMenuItem mnuGoto;
		private System.Windows.Forms.ToolStripMenuItem mnuGotoPreviousYear;
		private System.Windows.Forms.ToolStripMenuItem mnuGotoPreviousMonth;
		private System.Windows.Forms.ToolStripMenuItem mnuToday;
		private System.Windows.Forms.ToolStripMenuItem mnuNextMonth;
		private System.Windows.Forms.ToolStripMenuItem mnuNextYear;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
		private System.Windows.Forms.ToolStripMenuItem mnuGotoMonthYear;
		private System.Windows.Forms.ToolStripMenuItem mnuTools;
		private System.Windows.Forms.ToolStripMenuItem mnuOptions;
		private System.Windows.Forms.ToolStripMenuItem mnuHelp;
		private System.Windows.Forms.ToolStripMenuItem mnuOrderLicense;
		private System.Windows.Forms.ToolStripMenuItem mnuEnterLicenseNumber;
		private System.Windows.Forms.ToolStripSeparator mnuSeparatorLicense;
		private System.Windows.Forms.ToolStripMenuItem mnuReadme;
		private System.Windows.Forms.ToolStripMenuItem mnuAbout;
		private System.Windows.Forms.Panel pBackground;
		private System.Windows.Forms.Panel pMain1;
		private System.Windows.Forms.Panel pMain2;
		private System.Windows.Forms.PrintPreviewDialog printPreviewDialog1;
		private System.Windows.Forms.ContextMenuStrip mnuItem;
		private System.Windows.Forms.ToolStripMenuItem mnuItemCut;
		private System.Windows.Forms.ToolStripMenuItem mnuItemCopy;
		private System.Windows.Forms.ToolStripMenuItem mnuItemPaste;
		private System.Windows.Forms.ToolStripSeparator mnuItemSep1;
		private System.Windows.Forms.ToolStripMenuItem mnuLinkedData;
		private System.Windows.Forms.ToolStripMenuItem mnuItemDelete;
		private System.Windows.Forms.ToolStripSeparator mnuItemSep1_5;
		private System.Windows.Forms.ToolStripMenuItem mnuItemHilight;
		private System.Windows.Forms.ToolStripSeparator mnuItemSep2;
		private System.Windows.Forms.ToolStripMenuItem mnuItemComplete;
		private System.Windows.Forms.ToolStripSeparator mnuItemSep3;
		private System.Windows.Forms.ToolStripMenuItem mnuItemMoveUncompleted;
		private System.Windows.Forms.ContextMenuStrip mnuJournal;
		private System.Windows.Forms.ToolStripMenuItem mnuDeleteJournal;
		private System.Windows.Forms.ToolStripMenuItem mnuOpenJournal;
		private System.Windows.Forms.ContextMenuStrip mnuPanel;
		private System.Windows.Forms.ToolStripMenuItem mnuPanelPaste;
		private System.Windows.Forms.ContextMenuStrip mnuMRU;
		private System.Windows.Forms.ToolStripMenuItem mnuRemoveMRU;
		private System.Windows.Forms.ToolStripMenuItem mnutemp;
		private System.Windows.Forms.Timer timerHighlight;
		private System.IO.FileSystemWatcher fileSystemWatcher1;
	}
}
