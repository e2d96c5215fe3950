/*
 * Prints a one-page month grid, keeps the item file cal.txt in step with edits made from the item
 * context menu, and manages the strip of recent-document buttons. The print handler builds one
 * section per day from holidays, birthdays, anniversaries and day items, lays out a week grid
 * scaled to the page margins, then wraps each section's lines into its cell. MoveUncompletedItems
 * and SaveSingleItem both rewrite cal.txt line by line into cal.new, then swap the files so the
 * old copy becomes cal.bak; the boolSavingSingleItem flag stops either from starting while one is
 * running. The recent list lives in documents.mru: SaveMru and ClearMruItem rewrite it from the
 * Mru list and then call LoadMru, which rebuilds Mru and redraws the buttons through
 * DrawMruToolTipButtons. mnuItem_Opening and mnuItem_Closing share lblHilightedItem and the saved
 * colours to highlight a label while its menu is open.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Collections.Generic;

namespace cal
{
	/// <summary>
	/// Summary description for frmCal.
	/// </summary>
	public partial class frmCal : System.Windows.Forms.Form
	{
		// ================================================================
		// objPrintCalendar_PrintPageCalendar
		// ================================================================
		protected void objPrintCalendar_PrintPageCalendar(object sender, PrintPageEventArgs ev)
		{
			// Any failure while building or drawing the page is caught below and shown in a
			// message box.
			try
			{
				// The month on screen has flagged its holidays as shown.
				this.ResetHolidayDisplayFlags();

				// Item fonts: holidays, birthdays and anniversaries print in italic, open day
				// items in the normal font and completed ones struck out; bold is kept for the
				// more(N) marker.
				Font pNormalFont = new Font("Arial", 8);
				Font pBoldFont = new Font("Arial", 8, FontStyle.Bold);
				Font pStrikeoutFont = new Font("Arial", 8, FontStyle.Strikeout);
				Font pHeadingFont = new Font("Arial", 14, FontStyle.Bold);
				Font pDayNameFont = new Font("Arial", 9, FontStyle.Bold);
				Font pHolidayNameFont = new Font("Arial", 8, FontStyle.Italic);
				SolidBrush brushBlack = new SolidBrush(Color.Black);
				SolidBrush brushGreen = new SolidBrush(Color.Green);
				Pen penBlack = new Pen(brushBlack);
				int i;
				int j;
				int x;

				// p holds one pSection per day of the month, in day order; its tag is the day
				// number as text, which the day loop later matches to record where that day's cell
				// was drawn.
				ArrayList p = new ArrayList();
				
				// build cell items -----------------------------------------
				DateTime d = new DateTime(this.y, this.m, this.d);
				// dmax is used as the day count of the month, here and in the grid below.
				for (int ix = 1; ix <= this.dmax; ix++)
				{
					pSection p2 = new pSection();
					
					p2.tag = ix.ToString();
					p2.m = this.m;
					p2.d = ix;
					p2.y = this.y;
					p.Add(p2);
				}
				string b;
				foreach (pSection ps in p)
				{
					// The holiday text is split on '\n', so each part becomes its own line in the
					// cell; a null result adds nothing.
					b = GetHolidayName(ps.y, ps.m, ps.d);
					if (blnShowHoliday == true)
						if (b != null)
							foreach (string l in b.Split('\n'))
							{
								pSectionItem pSectionItem1 = new pSectionItem();
								
								pSectionItem1.Description = l;
								pSectionItem1.pSectionItemFont = pHolidayNameFont;
								ps.SectionItems.Add(pSectionItem1);
							}
					
					if (blnShowBirthday == true)
					{
						if (Birthdays != null)
						{
							foreach (clsBirthday bi in Birthdays)
							{							
								// Birthdays match on day and month only, so they recur every year.
								// The suffix is '(Born)' in the birth year, otherwise '(#N)' with
								// N the printed year minus the birth year, e.g. 30 years later
								// gives '(#30)'; a '?' before the ')' marks an entry whose
								// Accurate flag is false.
								if (bi.d == ps.d & bi.m == ps.m)
								{
									string s1 = bi.Description;
									s1 += " (";
									
									if (ps.y == bi.y)
										s1 += "Born";
									else
									{
										s1 += "#";
										s1 += System.Convert.ToString(ps.y - bi.y);
									}
									
									if (bi.Accurate == false)
										s1 += "?";
									s1 += ")";
									
									pSectionItem pItem = new pSectionItem();
									
									pItem.Description = s1;
									pItem.pSectionItemFont = pHolidayNameFont;
									ps.SectionItems.Add(pItem);
								}
							}
						}
						
						if (Anniversaries != null)
						{
							foreach (clsAnniversary bi in Anniversaries)
							{
								// Anniversaries follow the same rule, with 'Occurred' in the year
								// of the event itself.
								if (bi.d == ps.d & bi.m == ps.m)
								{
									string s1 = bi.Description;
									s1 += " (";
									
									if (ps.y == bi.y)
										s1 += "Occurred";
									else
									{
										s1 += "#";
										s1 += System.Convert.ToString(ps.y - bi.y);
									}
									
									if (bi.Accurate == false)
										s1 += "?";
									s1 += ")";
									
									pSectionItem pItem = new pSectionItem();
									
									pItem.Description = s1;
									pItem.pSectionItemFont = pHolidayNameFont;
									ps.SectionItems.Add(pItem);
								}
							}
						}
					}
					
					// Day events
					if (DayItems != null)
					{
						foreach (clsDayItem di in DayItems)
						{
							// Day items also match on day and month only. An item whose trimmed
							// text starts with '//' is a journal line and is not printed; the
							// length check keeps Substring from failing on text of one character.
							if (di.d == ps.d & di.m == ps.m)
							{
								// Journal
								if (di.Description.Trim().Length > 1)
									if (di.Description.Trim().Substring(0, 2) == "//")
									{
										continue;
									}
								
								pSectionItem pItem = new pSectionItem();
								
								pItem.Description = di.Description;
								// Completed items print struck out and only when
								// blnPrintCompletedItems is set; open items always print.
								if (di.Completed == true)
								{
									pItem.pSectionItemFont = pStrikeoutFont;
									if (blnPrintCompletedItems == true)
										ps.SectionItems.Add(pItem);
								}
								else
								{
									pItem.pSectionItemFont = pNormalFont;
									ps.SectionItems.Add(pItem);
								}
							}
						}
					}
				}
				
				// Heading --------------------------------------------------
				x = (ev.PageBounds.Width / 2) - (int)(ev.Graphics.MeasureString(d.ToString("MMMM yyyy"), pHeadingFont).Width / 2);
				x -= ev.MarginBounds.Left;
				ev.Graphics.DrawString(d.ToString("MMMM yyyy"), pHeadingFont, brushBlack, x, 10, new StringFormat());
				
				// Day name -------------------------------------------------
				int cellWidth = (ev.PageBounds.Width - ev.MarginBounds.Left -
					(ev.PageBounds.Width - ev.MarginBounds.Right) - 50) / 7;
				
				// cellWidth above reduces to (MarginBounds.Width - 50) / 7; with a 650-wide margin
				// area that is 600 / 7 = 85 after integer division. The day-name row sits at a
				// fixed top of 50 with a height of 25.
				int top = 50;
				int left = 0;
				int cellHeight = 25;
				string strDayName;
				Rectangle r;
				
				// One boxed, centred name per column; column 0 is Sunday, matching the DayOfWeek
				// numbering used for startDayOfWeek below.
				for (i = 0; i < 7; i++)
				{
					left = i * cellWidth + ev.MarginBounds.Left;
					strDayName = string.Empty;
					
					switch (i)
					{
						case 0:
							strDayName = "Sun";
							break;
						case 1:
							strDayName = "Mon";
							break;
						case 2:
							strDayName = "Tue";
							break;
						case 3:
							strDayName = "Wed";
							break;
						case 4:
							strDayName = "Thu";
							break;
						case 5:
							strDayName = "Fri";
							break;
						case 6:
							strDayName = "Sat";
							break;
							default:
							break;
					}
					
					r = new Rectangle(left, top, cellWidth, cellHeight);
					ev.Graphics.DrawRectangle(penBlack, r);
					
					int z = 0;
					// z centres the name in its box; the text is drawn at y 54, four below the box
					// top.
					z = r.Width / 2 + r.Left - (int)(ev.Graphics.MeasureString(strDayName, pDayNameFont).Width / 2);
					ev.Graphics.DrawString(strDayName, pDayNameFont, brushBlack, z, 54, new StringFormat());
				}
				
				// Date boxes -----------------------------------------------
				int startDayOfWeek = (int)new DateTime(this.y, this.m, 1).DayOfWeek;
				// The row count is the number of weeks the month touches, ceil((dmax +
				// startDayOfWeek) / 7). A 31-day month starting on Saturday (6) gives 37 / 7 =
				// 5.29, so 6 rows; a 28-day month starting on Sunday (0) gives exactly 4.
				int weekCnt = 6;
				double x1 = (double)(this.dmax + startDayOfWeek) / 7;
				
				weekCnt = (int)System.Math.Ceiling(x1);
				// The space between the top and bottom margins, less 100, is shared
				// equally by the rows.
				cellHeight = (ev.PageBounds.Height - ev.MarginBounds.Top -
					(ev.PageBounds.Height - ev.MarginBounds.Bottom) - 100) / weekCnt;
				
				// These track the smallest and largest cell left and top over the whole grid; they
				// are used only to place and size the background image.
				int minLeft = 99999;
				int minTop = 99999;
				int maxLeft = -1;
				int maxTop = -1;
				
				for (j = 0; j < weekCnt; j++)
				{
					top = j * cellHeight + ev.MarginBounds.Top + 50;
					
					for (i = 0; i < 7; i++)
					{
						left = i * cellWidth + ev.MarginBounds.Left;
						
						if (left < minLeft)
							minLeft = left;
						
						if (top < minTop)
							minTop = top;
						
						if (left > maxLeft)
							maxLeft = left;
						
						if (top > maxTop)
							maxTop = top;
					}
				}
				
				// Background -----------------------------
				if (blnPrintBackground)
				{
					// The image is drawn before the boxes and text, so those print over it.
					if (pBackground.BackgroundImage != null)
					{
						System.Drawing.Imaging.ColorMatrix oClrMatrix = new System.Drawing.Imaging.ColorMatrix();
						
						// Matrix33 scales alpha, so 0.2 draws the image at 20% opacity; a new
						// ColorMatrix is the identity, so colours are otherwise unchanged.
						oClrMatrix.Matrix33 = 0.2f;

						System.Drawing.Imaging.ImageAttributes oImgAttribs = new System.Drawing.Imaging.ImageAttributes();
						
						oImgAttribs.SetColorMatrix(oClrMatrix);

						// The rectangle starts at the top-left cell; its width and height are
						// built from the last cell's left and top plus one cell, less 25 and 75.
						Rectangle oRect = new Rectangle(minLeft, minTop, maxLeft + cellWidth - 25, maxTop + cellHeight - 75);
						
						ev.Graphics.DrawImage(pBackground.BackgroundImage, oRect, 0, 0, pBackground.BackgroundImage.Width, pBackground.BackgroundImage.Height, GraphicsUnit.Pixel, oImgAttribs);
					
						// A red outline is drawn around the image area.
						Pen p11 = new Pen(Color.Red);
					
						ev.Graphics.DrawRectangle(p11, oRect);						
						p11.Dispose();
						oImgAttribs.Dispose();
					}
				}
				
				// Days ------------------------------------------------------
				int ctr = 0;
				// Cells before startDayOfWeek in the first row stay blank; once the flag is set it
				// stays set, and ctr numbers the following cells 1 to dmax, leaving any cells
				// after the last day blank.
				bool blnFirstDayFlag = false;
				
				for (j = 0; j < weekCnt; j++)
				{
					top = j * cellHeight + ev.MarginBounds.Top + 50;
					
					for (i = 0; i < 7; i++)
					{
						if (!blnFirstDayFlag)
							if (i == startDayOfWeek)
							{
								blnFirstDayFlag = true;
							}
						
						left = i * cellWidth + ev.MarginBounds.Left;
						Rectangle r1 = new Rectangle(left, top, cellWidth, cellHeight);
						
						ev.Graphics.DrawRectangle(penBlack, r1);
						
						// Write date
						if (blnFirstDayFlag & ctr < dmax)
						{
							ctr++;
							// Records the cell's corner in the matching section, so its lines can
							// be printed after the whole grid is drawn.
							foreach (pSection ps in p)
							{
								if (ps.tag == ctr.ToString())
								{
									ps.top = top;
									ps.left = left;
									break;
								}
							}
							
							// The day number gets a small box sized to its measured text, in the
							// top-left corner of the cell.
							Rectangle s = new Rectangle(left, top, (int)(ev.Graphics.MeasureString(ctr.ToString(), pNormalFont).Width + 1), (int)(ev.Graphics.MeasureString(ctr.ToString(), pNormalFont).Height));
							
							ev.Graphics.DrawRectangle(penBlack, s);
							ev.Graphics.DrawString(ctr.ToString(), pNormalFont, brushBlack,
								left + 1, top, new StringFormat());
						}
					}
				}
				
				// cellLineCnt becomes the most lines, counting down from 30, whose height in the
				// normal font fits in cellHeight - 25; 12 is kept only if not even one line break
				// fits.
				int cellLineCnt = 12;
				int cellLineMaxCnt = 30;
				
				while (cellLineMaxCnt > 0)
				{
					string s = string.Empty;
					
					for (int ix = 1; ix <= cellLineMaxCnt; ix++)
						s += "\r\n";
					
					if (ev.Graphics.MeasureString(s, pNormalFont).Height <= cellHeight - 25)
					{
						cellLineCnt = cellLineMaxCnt;
						break;
					}
					
					cellLineMaxCnt -= 1;
				}
				
				int cw = cellWidth;
				foreach (pSection ps in p)
				{
					// Item lines start 16 below the cell top, under the day number, and advance by
					// the height of 'X' in the normal font whatever the item's own font is.
					int PrintTop = ps.top + 16;
					int lineCnt = 0;
					int z;
					// i1 is the 1-based index of the current item, used to count what is left for
					// the more marker.
					int i1 = 0;
					
					
					foreach (pSectionItem si in ps.SectionItems)
					{
						i1 += 1;
						string s = si.Description;
						string fitString = string.Empty;
						// Wrap our text to multiple lines. Since PrintPageEventArgs provides us nice methods
						// for measuring the width of text (ev.Graphics.MeasureString()) we can use that too.
						// You just pass it a string and a font and it tells you how wide (horizontally) that
						// string is when written with the given font.

						while (!String.IsNullOrEmpty(s)) 
						{
							fitString = string.Empty;

							if (ev.Graphics.MeasureString(s, si.pSectionItemFont).Width <= cw)
							{
								fitString = s;
								s = null; 
							}
							else
							{
								// Otherwise the longest prefix that fits and is followed by a
								// space becomes the line, and the space stays at the start of the
								// rest. z starts at the full length, which is already known not to
								// fit, so Substring(z, 1) is never read past the end.
								for (z = s.Length; z > 0; z--)
								{
									if (ev.Graphics.MeasureString(s.Substring(0, z), si.pSectionItemFont).Width <= cw)
									{
										if (s.Substring(z,1) == " ") 
										{
											fitString = s.Substring(0, z);
											s = s.Substring(z);
											break;
										}										
									}
								}
							}
							
							// No space gave a fitting break: text under 40 characters is printed
							// whole even if wider than the cell, and longer text is cut every 40
							// characters with a hyphen added.
							if (fitString == string.Empty)
							{
								if (s != null)
								{
									if (s.Length < 40)
									{
										fitString = s;
										s = null;
									}
									else
									{
										fitString = s.Substring(0, 40) + "-";
										s = s.Substring(40);
									}
								}
							}
							
							if (fitString != string.Empty)
							{
								// Lines past cellLineCnt are still counted but not drawn.
								lineCnt += 1;
								
								if (lineCnt <= cellLineCnt)
								{
									// With blnPrintMore, the last line that fits is replaced by a
									// bold green more(N) when items follow the current one. N =
									// Count - i1 + 1 counts the current item too: on item 4 of 9
									// it is 6. PrintTop is not advanced, and every later line is
									// over the limit, so nothing else prints in that cell.
									if (this.blnPrintMore == true & lineCnt == cellLineCnt & i1 < ps.SectionItems.Count)
									{
										int x2 = ps.SectionItems.Count - i1 + 1;
										ev.Graphics.DrawString(string.Format("more({0})", x2.ToString()), pBoldFont, brushGreen,
											ps.left + 1, PrintTop, new StringFormat());
									}
									else
									{
										ev.Graphics.DrawString(fitString, si.pSectionItemFont, brushBlack,
											ps.left + 1, PrintTop, new StringFormat());
										PrintTop += (int)ev.Graphics.MeasureString("X", pNormalFont).Height;
									}
								}
							}
						}
					}
				}
				// The whole month is printed on this one page.
				ev.HasMorePages = false;
				brushBlack.Dispose();
				brushGreen.Dispose();
				penBlack.Dispose();
				pNormalFont.Dispose();
				pBoldFont.Dispose();
				pStrikeoutFont.Dispose();
				pHeadingFont.Dispose();
				pDayNameFont.Dispose();
				pHolidayNameFont.Dispose();
			}
			catch (Exception e)
			{
				string f = e.Message.ToString();
				MessageBox.Show("Cannot print the calendar. " + f, "Error");
			}
		}
		
		
		// ================================================================
		// printCalendarPopup_Click
		// ================================================================
		private void printCalendarPopup_Click(System.Object sender, System.EventArgs e)
		{
			PrintCalendar();
		}


		// ================================================================
		// printDaySheetPopup_Click
		// ================================================================
		private void printDaySheetPopup_Click(System.Object sender, System.EventArgs e)
		{
			PrintDaySheet();
		}


		// ================================================================
		// mnuOrderLicense_Click
		// ================================================================
		private void mnuOrderLicense_Click(System.Object sender, System.EventArgs e)
		{
			try
			{
				// Opens the ordering web page through the shell; any failure is ignored.
				clsCommon.OpenWithShell("http://www.vendor-site.example/");
			}
			catch
			{
			}
		}


		// ================================================================
		// mnuEnterLicenseNumber_Click
		// ================================================================
		private void mnuEnterLicenseNumber_Click(System.Object sender, System.EventArgs e)
		{
			try
			{
				// The dialog is modal and receives this form through objFrmCal. After it closes
				// the title is rebuilt with the month name and year; the license menu items are
				// hidden only when LicenseNumber equals ValidLicenseNumber, otherwise the title is
				// marked unlicensed.
				cal.frmEnterLicense f = new cal.frmEnterLicense();
				f.objFrmCal = this;
				f.ShowDialog();

				// Form title --------------------------------------------
				System.DateTime d = new System.DateTime(this.y, this.m, this.d);
				this.Text = "Dormelix Calendar - " + d.ToString("MMMM") + " " + this.y.ToString();
				if (LicenseNumber == ValidLicenseNumber)
				{
					this.mnuEnterLicenseNumber.Visible = false;
					this.mnuOrderLicense.Visible = false;
					this.mnuSeparatorLicense.Visible = false;
				}
				else
				{
					this.Text += " (Unlicensed)";
				}
			}
			catch (Exception ex)
			{
				string s = ex.Message.ToString();
			}
		}


		// ================================================================
		// mnuDeleteJournal_Click
		// ================================================================
		private void mnuDeleteJournal_Click(System.Object sender, System.EventArgs e)
		{
			try
			{
				// The menu was opened on a journal PictureBox whose Tag holds the file name inside
				// the journal folder.
				PictureBox p = (PictureBox)mnuJournal.SourceControl;
				string s = p.Tag.ToString();
				string Filename = Global.DataPath_Data + "\\journal\\" + s;
				if (File.Exists(Filename))
				{
					if (MessageBox.Show("Delete journal " + s + "?", "Question", MessageBoxButtons.YesNoCancel) == DialogResult.Yes)
					{
						File.Delete(Filename);
						this.RemoveFromJournalFiles(s);
						p.Image = picJournalTemplateNew.Image;
					}
				}
				else
				{
					// A missing file still clears the entry, so the box shows the new-journal
					// image again.
					this.RemoveFromJournalFiles(s);
					p.Image = picJournalTemplateNew.Image;
				}
			}
			catch(Exception)
			{
			}
		}

		
		// ================================================================
		// MoveUncompletedItems
		// ================================================================
		private void MoveUncompletedItems(DateTime fromDate, DateTime toDate)
		{
			try
			{
				// boolSavingSingleItem is shared with SaveSingleItem; while either rewrite runs,
				// another call returns at once without changes.
				if (this.boolSavingSingleItem == true)
				{
					return;
				}
				
				this.boolSavingSingleItem = true;
				this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
				TextReader sr = null;
				TextWriter sw = null;
				
				try
				{					
					int intState = 0;
					string strBuff = string.Empty;
					string strByte = string.Empty;
					string strTmpBuff = string.Empty;
					string strDay = string.Empty;
					string strMonth = string.Empty;
					string strYear = string.Empty;
					string strMinder = string.Empty;
					string strItem = string.Empty;
					string strCompleted = string.Empty;
					int a = 0;
					bool Done = false;
					string Filename = string.Empty;
					string FilepathBackup = string.Empty; 
					string Filepath = string.Empty;
					// New content goes to cal.new; only after both streams close is cal.txt
					// renamed to cal.bak, replacing any older backup, and cal.new renamed to
					// cal.txt.
					Filename = Global.DataPath_Data + "\\cal.txt";
					FilepathBackup = Global.DataPath_Data + "\\cal.bak";
					Filepath = Global.DataPath_Data + "\\cal.new";
					FileInfo f = new FileInfo(Filename);
					sr = f.OpenText();
					sw = new StreamWriter(Filepath);
					long Ctr=0;
					
					strBuff = sr.ReadLine();
					while ((strBuff != null))
					{
						Ctr+=1;
						// At most 1,000,000 lines are read.
						if (Ctr>1000000)
							break;
							
						strDay = string.Empty;
						strMonth = string.Empty;
						strYear = string.Empty;
						strItem = string.Empty;
						strCompleted = string.Empty;
						strMinder = "N";
						intState = 0;
						a = 0;
						Done = false;
						strTmpBuff = string.Empty;
						
						// Splits "M/D/Y minder text" one character at a time: state 0 collects the
						// month up to the first '/', state 1 the day up to the second, state 2 the
						// year up to a space, state 3 the minder up to the next space, and state 4
						// keeps everything after as the item text. The minder stays 'N' if the
						// line ends before it.
						while (a < strBuff.Length && Done == false)
						{
							strByte = strBuff.Substring(a, 1);
							a += 1;
							switch (intState)
							{
								case 0:
									if (strByte == "/")
									{
										strMonth = strTmpBuff;
										intState = 1;
										strTmpBuff = string.Empty;
									}
									else
										strTmpBuff += strByte;
									break;
								case 1:
									if (strByte == "/")
									{
										strDay = strTmpBuff;
										intState = 2;
										strTmpBuff = string.Empty;
									}
									else
										strTmpBuff += strByte;
									break;
								case 2:
									if (strByte == " ")
									{
										strYear = strTmpBuff;
										intState = 3;
										strTmpBuff = string.Empty;
									}
									else
										strTmpBuff += strByte;
									break;
								case 3:
									if (strByte == " ")
									{
										strMinder = strTmpBuff;
										intState = 4;
										strTmpBuff = string.Empty;
									}
									else
										strTmpBuff += strByte;
									break;
								case 4:
									strItem += strByte;
									break;
							}
						}
						
						// A line that is not a dated item, such as a // note, is written back as it
						// was.
						if (clsCommon.GetLineDate(strBuff) == DateTime.MinValue || strItem == string.Empty)
						{
							sw.WriteLine(strBuff);
							strBuff = sr.ReadLine();
							continue;
						}
						
						// Short years are widened: one digit gets '200' in front; two digits get
						// '19' when 50 or more and '20' when below.
						if (strYear.Length == 1)
							strYear = "200" + strYear;
						
						if (strYear.Length == 2)
						{
							if (short.Parse(strYear) >= 50)
								strYear = "19" + strYear;
							else
								strYear = "20" + strYear;
						}
						
						// Only items dated exactly fromDate move. short.Parse throws on a
						// non-numeric field, which lands in the catch below before any file is
						// renamed, so cal.txt stays as it was.
						if (short.Parse(strYear) == fromDate.Year && short.Parse(strMonth) ==  fromDate.Month)
						{
							if (short.Parse(strDay) == fromDate.Day)
							{
								// An item ending in '*' is completed and stays put; any other is
								// rewritten with toDate as two-digit month and day and four-digit
								// year, keeping its minder and text.
								if (strItem.Substring(strItem.Length - 1, 1) != "*")
								{
									strBuff = toDate.Month.ToString("00") + "/" + toDate.Day.ToString("00") + "/" + toDate.Year.ToString("0000") + " " + strMinder + " " + strItem;
								}
							}
						}

						if (Done == false)
						{
							sw.WriteLine(strBuff);
						}
						strBuff = sr.ReadLine();
					}
					
					sr.Close();
					sw.Close();
					
					if (File.Exists(FilepathBackup))
					{
						File.Delete(FilepathBackup);
					}

					File.Move(Filename, FilepathBackup);
					File.Move(Filepath, Filename);
				}
				catch (Exception ee)
				{
					// The streams are closed on failure too; cal.txt is untouched because the
					// renames come only after the loop.
					if (sr != null) sr.Close();
					if (sw != null) sw.Close();
					MessageBox.Show("Cannot move the uncompleted items. " + ee.Message, "Error");
				}
				
				// The flag is cleared and the calendar redrawn whether the rewrite worked or
				// failed.
				this.Cursor = System.Windows.Forms.Cursors.Default;
				this.boolSavingSingleItem = false;
				
				DrawCal(new DateTime(y, m, d));
			}
			catch (Exception e)
			{
				string s = e.Message.ToString();
			}
		}
		
		
		// ================================================================
		// SaveSingleItem
		// ================================================================
		private void SaveSingleItem(int y1, int m1, int d1, string text, string action, int y2, int m2, int d2)
		{
			// Rewrites cal.txt into cal.new as MoveUncompletedItems does. The first line dated
			// y1/m1/d1 whose text equals text is moved to y2/m2/d2, deleted, completed with '*' or
			// hilighted with '!' (taken off again when it ends in '!'); "paste" adds text as a new
			// line dated y1/m1/d1. Every other line is written back as it was.
			try
			{
				if (this.boolSavingSingleItem == true)
				{
					return;
				}
				
				this.boolSavingSingleItem = true;
				
				try
				{
					// The text comes from a label, where "&" is doubled.
					text = text.Replace("&&", "&");
					DateTime dtItem = new DateTime(y1, m1, d1);
					// Done marks that the one allowed match has been used; starting it true for
					// "paste" keeps any line from matching.
					bool Done = (action == "paste");
					string Filename = Global.DataPath_Data + "\\cal.txt";
					string FilepathBackup = Global.DataPath_Data + "\\cal.bak";
					string Filepath = Global.DataPath_Data + "\\cal.new";
					FileInfo f = new FileInfo(Filename);
					TextReader sr = f.OpenText();
					TextWriter sw = new StreamWriter(Filepath);
					
					string strBuff = sr.ReadLine();
					while (strBuff != null)
					{
						// "M/D/Y minder text": the text follows the second space.
						string[] strFields = strBuff.Trim().Split(new char[] { ' ' }, 3);
						// The text is compared exactly, so a trailing '*' or '!' on the line must
						// also be in text for it to match.
						if (Done == false && strFields.Length == 3 && strFields[2] == text && clsCommon.GetLineDate(strBuff) == dtItem)
						{
							Done = true;
							switch (action)
							{
								case "move":
									strBuff = m2.ToString("00") + "/" + d2.ToString("00") + "/" + y2.ToString("0000") + " " + strFields[1] + " " + text;
									break;
								case "delete":
									// A null buffer is not written below, which removes the line
									// from the file.
									strBuff = null;
									break;
								case "complete":
									// Marks the line completed; MoveUncompletedItems leaves lines
									// ending in '*' where they are.
									strBuff = strBuff.TrimEnd() + "*";
									break;
								case "hilight":
									strBuff = strBuff.TrimEnd();
									// text ending in '!' means the line is already highlighted, so
									// the last character of the trimmed line is dropped; otherwise
									// '!' is appended.
									strBuff = text.EndsWith("!") ? strBuff.Substring(0, strBuff.Length - 1) : strBuff + "!";
									break;
							}
						}
						
						if (strBuff != null)
						{
							sw.WriteLine(strBuff);
						}
						strBuff = sr.ReadLine();
					}
					
					if (action == "paste")
					{
						// The pasted item goes at the end of the file with minder 'N'.
						sw.WriteLine(m1.ToString("00") + "/" + d1.ToString("00") + "/" + y1.ToString("0000") + " N " + text);
					}
					
					sr.Close();
					sw.Close();
					
					if (File.Exists(FilepathBackup))
					{
						File.Delete(FilepathBackup);
					}

					File.Move(Filename, FilepathBackup);
					File.Move(Filepath, Filename);
				}
				catch (Exception ex)
				{
					MessageBox.Show("Cannot save cal.txt. " + ex.Message, "Error");
				}
				
				// Cleared after both success and a reported failure, so later saves are not
				// blocked.
				this.boolSavingSingleItem = false;
			}
			catch (Exception e)
			{
				string s = e.Message.ToString();
			}
		}
		
		
		// ================================================================
		// mnuItem_Opening
		// ================================================================
		private void mnuItem_Opening(object sender, CancelEventArgs e)
		{
			try
			{
				// Highlights the item the menu opened on; mnuItem_Closing restores its colours.
				// Copy to Clipboard is offered only when the item has linked data.
				mnuLinkedData.Enabled = false;
				// If the menu did not open on a Label the cast throws before anything changes, and
				// the linked-data item stays disabled because it was turned off first. The label
				// text has '&' doubled, so that is undone before the lookup.
				Label lbl = (Label)mnuItem.SourceControl;
				lblHilightedItem = lbl;
				colorSaveForeground = lbl.ForeColor;
				colorSaveBackground = lbl.BackColor;
				lbl.ForeColor = SystemColors.HighlightText;
				lbl.BackColor = SystemColors.Highlight;
				mnuLinkedData.Enabled = (GetLinkedData(lbl.Text.Replace("&&", "&")) != null);
			}
			catch (Exception ex)
			{
				string s = ex.Message.ToString();
			}
		}
		
		
		// ================================================================
		// mnuItemMoveUncompleted_Click
		// ================================================================
		private void mnuItemMoveUncompleted_Click(System.Object sender, System.EventArgs e)
		{
			try
			{
				Label lbl = (Label)mnuItem.SourceControl;
				DoubleBufferPanel pnl = (DoubleBufferPanel)mnuItem.SourceControl.Parent;
				int year1 = 0;
				int month1 = 0;
				int day1 = 0;
				// The parent panel's Name carries its date: the first character is skipped,
				// characters 1-4 are the year, 5-6 the month and 7-8 the day.
				year1 = System.Convert.ToInt16(pnl.Name.Substring(1, 4));
				month1 = System.Convert.ToInt16(pnl.Name.Substring(5, 2));
				day1 = System.Convert.ToInt16(pnl.Name.Substring(7, 2));
			
				DateTime fromDate = new DateTime(year1, month1, day1);
				// AddDays rolls over month and year ends, so items on a month's last day move to
				// the first of the next.
				DateTime toDate = fromDate.AddDays(1);
			
				if (MessageBox.Show("Move uncompleted items to the next day?", "Question", MessageBoxButtons.YesNoCancel) == DialogResult.Yes)
				{
					MoveUncompletedItems(fromDate, toDate);
				}
			}
			catch (Exception)
			{
			}
		}
		
		
		// ================================================================
		// mnuItem_Closing
		// ================================================================
		private void mnuItem_Closing(object sender, ToolStripDropDownClosingEventArgs e)
		{
			try
			{
				if (lblHilightedItem != null)
				{
					// Restores the colours saved when the menu opened; clearing the reference
					// makes a repeated close do nothing.
					lblHilightedItem.ForeColor = colorSaveForeground;
					lblHilightedItem.BackColor = colorSaveBackground;
					lblHilightedItem = null;
				}
			}
			catch (Exception ex)
			{
				string s = ex.Message.ToString();
			}
		}
		
		
		// ================================================================
		// SaveMru
		// ================================================================
		private void SaveMru(string filename)
		{
			try
			{
				// The file is rewritten with the chosen document first and every other entry after
				// it, compared by file name ignoring case, so reopening a listed document moves it
				// to the top without a duplicate. Only file names are stored; LoadMru looks them
				// up in the documents folder.
				TextWriter sw = new StreamWriter(Global.DataPath_Data + "\\documents.mru");
				
				sw.WriteLine(GetFileName(filename));
				
				foreach (string i in this.Mru)
				{
					if (GetFileName(i.Trim().ToLower()) != GetFileName(filename.Trim().ToLower()))
						sw.WriteLine(GetFileName(i));
				}
				
				sw.Close();
				// Reloading rereads the file, drops names whose document is gone and redraws the
				// buttons.
				this.LoadMru();
			}
			catch (Exception)
			{
			}
		}


		// ================================================================
		// ClearMruItem
		// ================================================================
		private void ClearMruItem(string s)
		{
			try
			{
				// s is a button's text, where '&' was doubled for display; after undoing that,
				// every entry whose file name differs from s, ignoring case, is written back.
				s = s.Replace("&&", "&");
				TextWriter sw = new StreamWriter(Global.DataPath_Data + "\\documents.mru");
				
				foreach (string i in this.Mru)
				{
					if (GetFileName(i.Trim().ToLower()) != s.Trim().ToLower())
						sw.WriteLine(GetFileName(i));
				}
			
				sw.Close();
				this.LoadMru();
			}
			catch (Exception)
			{
			}
		}


		// ================================================================
		// LoadMru
		// ================================================================
		private void LoadMru()
		{
			string Filename;
			FileInfo f;
			TextReader sr;
			string s;
			string s1;
			string file;
						
			try
			{
				// Mru is replaced even when the file is absent, which leaves an empty list and no
				// buttons.
				this.Mru = new List<string>();
				Filename = Global.DataPath_Data + "\\documents.mru";
				if (File.Exists(Filename))
				{
					f = new FileInfo(Filename);
					// The file's last write time is kept in DateTimeStamp_Mru.
					DateTimeStamp_Mru = f.LastWriteTime;
					sr = f.OpenText();
					s = sr.ReadLine();
					while ((s != null))
					{
						// Each line has its own try, so one bad line is skipped and reading goes
						// on.
						try
						{
							if (s.Trim() != string.Empty)
							{
								// Blank lines and lines starting with '//' are ignored; a name is
								// kept only if the document still exists in the documents folder.
								if (!(s.Trim().Length > 1 && s.Trim().Substring(0, 2) == "//"))
								{
									file = Global.DataPath_Data + "\\documents\\" + s;
									if (File.Exists(file))
									{
										this.Mru.Add(s);
									}
								}
							}
						}
						catch
						{
						}
						
						s = sr.ReadLine();
					}
					
					sr.Close();
				}
						
				this.DrawMruToolTipButtons();
			}
			catch (Exception ex)
			{
				s1 = ex.Message.ToString();
			}
		}

		// ================================================================
		// GetFileName
		// ================================================================
		private string GetFileName(string path)
		{
			// Paths may mix backslashes and '/', as Directory.GetFiles returns them under Mono.
			return path.Substring(path.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
		}


		// ================================================================
		// DrawMruToolTipButtons
		// ================================================================
		private void DrawMruToolTipButtons()
		{
			try
			{
				// The buttons drawn before are replaced by one button per recent document, in the
				// order of the list, after cboDocuments.
				for (int i = pTop.Controls.Count - 1; i >= 0; i--)
				{
					// Disposing a control removes it from pTop.Controls, which is why the loop
					// runs from the end; the 'btnMru_' name prefix marks the buttons made here.
					if (pTop.Controls[i].Name.StartsWith("btnMru_"))
						pTop.Controls[i].Dispose();
				}
				// Tool tips of the removed buttons are dropped as well.
				tipMru.RemoveAll();
				tipMru.ShowAlways = true;
				
				// Buttons start 6 right of cboDocuments, and each next one starts 4 past the Right
				// of the one before.
				int left = cboDocuments.Right + 6;
				foreach (string s in this.Mru)
				{
					Button btn = new Button();
					btn.Name = "btnMru_" + s;
					// A button shows a single "&" as a mnemonic, so it is doubled.
					btn.Text = s.Replace("&", "&&");
					btn.AutoSize = true;
					btn.FlatStyle = FlatStyle.Popup;
					btn.TabStop = false;
					btn.Location = new Point(left, cboDocuments.Top);
					// Every button shares mnuMRU, so mnuRemoveMRU_Click can read which button the
					// menu was opened on.
					btn.ContextMenuStrip = mnuMRU;
					btn.Click += new EventHandler(btnMru_Click);
					pTop.Controls.Add(btn);
					tipMru.SetToolTip(btn, "Open " + Global.DataPath_Data + "\\documents\\" + s);
					left = btn.Right + 4;
				}
			}
			catch (Exception ex)
			{
				string s1 = ex.Message.ToString();
			}
		}


		// ================================================================
		// btnMru_Click
		// ================================================================
		private void btnMru_Click(object sender, EventArgs e)
		{
			try
			{
				// Undoes the doubling done for display to get back the stored file name.
				OpenDocument(((Button)sender).Text.Replace("&&", "&"));
			}
			catch (Exception)
			{
			}
		}


		// ================================================================
		// mnuRemoveMRU_Click
		// ================================================================
		private void mnuRemoveMRU_Click(object sender, EventArgs e)
		{
			try
			{
				// The button text still has '&' doubled; ClearMruItem undoes that before
				// comparing.
				ClearMruItem(mnuMRU.SourceControl.Text);
			}
			catch (Exception)
			{
			}
		}

		// ================================================================
		// ClearMru
		// ================================================================
		private void ClearMru()
		{
			string Filename;
			
			try
			{
				Filename = Global.DataPath_Data + "\\documents.mru";
				if (File.Exists(Filename))
				{
					// Deleting the file keeps later loads empty; the in-memory list and the
					// buttons are cleared to match.
					File.Delete(Filename);
				}
				this.Mru = new List<string>();
				this.DrawMruToolTipButtons();
			}
			catch
			{
			}
		}
		
	}
}
