/*
 * Fills the calendar's day cells with their text items and handles the clicks, drags and menus on
 * them. AddLineToPanel turns each item into a label stacked below the previous one, colours it by
 * its markers and wires it to handlers by kind. It adds a red button when keywords link the item
 * to stored data. Day panels are named "p" plus four year, two month and two day digits, and every
 * handler parses that name to select, edit or move between days. EditDay runs a modal day editor
 * in a loop that rereads data and steps between days. Journal files named yyyy-MM-dd.txt and the
 * documents folder's files are listed and opened from icons, menus and a combo box.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.IO;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Diagnostics;

namespace cal
{
    public partial class frmCal : Form
    {
        /// <summary>
        /// Adds one item s to day panel p as a label placed under the labels already there. The
        /// flags pick the label's name prefix and click handler, and IsDayItem adds the item menu
        /// and drag handlers. Any exception is swallowed, so a failing item shows nothing and
        /// raises no error.
        /// </summary>
        private void AddLineToPanel(Panel p,string s,Color fgcolor,bool IsDayItem,bool IsBirthday,bool IsAnniversary,bool IsHoliday)
        {
            try
            {
                // A null item returns before LabelCount is raised, so it uses no label number.
                if (s == null) return;

                // The URL test runs on the whole text and overrides the kind flags for the font,
                // the click handler and dragging.
                bool blnURL = clsCommon.IsUrl(s);

                // LabelCount keeps label names unique, and the red button below reuses the same
                // number, so a button and its label share a suffix.
                LabelCount += 1;

                Label l = GetLabelFromHeap();

                // The first true flag wins, in the order birthday, anniversary, holiday, day item.
                // For example, IsBirthday and IsDayItem both true with LabelCount 7 give
                // "lbl_birthday_7".
                if (IsBirthday == true) { l.Name = "lbl_birthday_" + LabelCount.ToString(); }
                else if (IsAnniversary == true) { l.Name = "lbl_anniversary_" + LabelCount.ToString(); }
                else if (IsHoliday == true) { l.Name = "lbl_holiday_" + LabelCount.ToString(); }
                else if (IsDayItem == true) { l.Name = "lbl_dayitem_" + LabelCount.ToString(); }
                else l.Name = "lbl_" + LabelCount.ToString();

                l.AutoSize = true;
                l.ForeColor = fgcolor;

                if (blnURL == true)
                {
                    // URL labels get the URL font and a hand cursor, and lbl_ClickURL opens the
                    // address when they are clicked.
                    l.Font = fntDayTextUrl;
                    l.Click += new System.EventHandler(this.lbl_ClickURL); // URL
                    l.Cursor = System.Windows.Forms.Cursors.Hand;

                    ToolTip tipClickURL = GetToolTipFromHeap();
                    // The tip appears after 1 ms and stays for 20000 ms, that is 20 seconds.
                    tipClickURL.ReshowDelay = 0;
                    tipClickURL.InitialDelay = 1;
                    tipClickURL.AutoPopDelay = 20000;
                    tipClickURL.SetToolTip(l, "Click to open");
                }
                else
                {
                    // Birthday, anniversary and holiday labels open their own editors and get a
                    // hand cursor. These branches do not set the font.
                    if (IsBirthday == true)
                    {
                        l.Click += new System.EventHandler(this.lbl_Click_Birthday);
                        l.Cursor = System.Windows.Forms.Cursors.Hand;
                    }
                    else if (IsAnniversary == true)
                    {
                        l.Click += new System.EventHandler(this.lbl_Click_Anniversary);
                        l.Cursor = System.Windows.Forms.Cursors.Hand;
                    }
                    else if (IsHoliday == true)
                    {
                        l.Click += new System.EventHandler(this.lbl_Click_Holiday);
                        l.Cursor = System.Windows.Forms.Cursors.Hand;
                    }
                    else
                    {
                        // Plain items only select their day cell when clicked, and take the normal
                        // day font.
                        l.Click += new System.EventHandler(this.lbl_Click);
                        l.Font = fntDayText;
                    }
                }
                
                // Highlight Special Days 
                if (s.EndsWith("!") == true)
                    l.BackColor = System.Drawing.Color.FromArgb(255, System.Drawing.Color.Yellow);
                else
                    l.BackColor = System.Drawing.Color.FromArgb(0, colorDAYbg);

                // A box of only spaces highlights nothing. Otherwise the box text as typed is
                // searched for anywhere in the item, ignoring case, so "dent" lights up "Dentist".
                if (txtHighlight.Text.Trim() != string.Empty)
                {
                    if (s.ToLower().Contains(txtHighlight.Text.ToLower()))
                    {
                        l.BackColor = System.Drawing.Color.FromArgb(255, System.Drawing.Color.Yellow);
                    }
                }

                // Highlight 'completed'
                if (s.EndsWith("*") == true)
                {
                    // Items ending in "*" take the completed font and colour, replacing fgcolor
                    // and any URL font, but keeping the background set above.
                    l.Font = fntDayTextCompleted;
                    l.ForeColor = colorCOMPLETEDfg;
                }
                else
                {
                    // A leading "//" greys the item only when it is not marked completed.
                    if (s.StartsWith("//") == true)
                    {
                        l.ForeColor = System.Drawing.Color.DarkGray;
                    }
                }

                // A single "&" would be shown as a mnemonic underline, so each one is doubled.
                // lbl_ClickURL turns "&&" back into "&" before opening.
                l.Text = s.Replace("&", "&&");

                // Set the position
                short i = 0;
                // p.Tag holds the Top for the next label. When it is null or "used", stacking
                // starts at 15. For example, a label 13 px high placed at 15 leaves Tag 27 (15 +
                // 13 - 1), and the next label goes at 27.
                if (p.Tag == null || p.Tag.ToString() == "used") i = 15; else i = Convert.ToInt16(p.Tag);

                l.Top = i;
                // Left stays 0 unless a red button takes the left edge below.
                l.Left = 0;

                
                if (IsDayItem == true)
                {
                    // Only day items get the item context menu.
                    l.ContextMenuStrip = mnuItem;
                }

                // Check to see if any displayed AS labels or PIs need to be remapped to links
               
                string[] strA = GetLinkedData(s);

                // GetLinkedData returns a header line plus data lines, or null when nothing
                // matches. The lines are joined with CRLF into one text, used for both the tooltip
                // and the clipboard.
                if (strA != null)
                {
                    string strData = string.Empty;
                    for (int j = 0; j < strA.Length; j++)
                    {
                        if (strData == string.Empty) strData = strA[j]; else strData = strData + "\r\n" + strA[j];
                    }

                    // The label moves right 12 px to make room for the button at Left -1.
                    l.Left = 12;

                    PictureBox pic = GetPictureBoxFromHeap();

                    pic.Name = "pic_redbutton_" + LabelCount.ToString();
                    pic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;

                    pic.Image = picRedButton.Image;
                    pic.BackColor = p.BackColor;

                    pic.Left = -1;
                    // The button sits 2 px above the label's top.
                    pic.Top = l.Top - 2;

                    pic.Cursor = System.Windows.Forms.Cursors.Hand;
                    pic.ContextMenuStrip = mnuItem;

                    // pic_Click splits this Tag at the first ";". The label name, built from a
                    // prefix and a number, has none, so any ";" in the data stays in the copied
                    // text.
                    pic.Tag = l.Name + ";" + strData;

                    pic.Click += new System.EventHandler(this.pic_Click);

                    // The button is added to the panel before the label.
                    p.Controls.Add(pic);

                    // Same timings as the URL tip: shown after 1 ms, kept for 20 seconds.
                    ToolTip tipPic = GetToolTipFromHeap();
                    tipPic.ReshowDelay = 0;
                    tipPic.InitialDelay = 1;
                    tipPic.AutoPopDelay = 20000;
                    tipPic.SetToolTip(pic, strData);
                }

                // Drag-n-Drop date items - but not burthdate or anniversary items
                if ((IsDayItem == true) && (blnURL == false))
                {
                    // MouseDown arms a drag and counts presses for double-clicks, MouseMove starts
                    // the drag once 100 ms have passed, and MouseLeave disarms it.
                    l.MouseDown += new MouseEventHandler(this.lbl_MouseDown);
                    l.MouseLeave += new EventHandler(this.lbl_MouseLeave);
                    l.MouseMove += new MouseEventHandler(this.lbl_MouseMove);
                }

                p.Controls.Add(l);
                // This Top for the next label overlaps this one by 1 px.
                p.Tag = (i + l.Height-1);
                lastlabeladded = l;
            }
            catch { }
        }

        /// <summary>
        /// Starts dragging a label only when a left mouse-down has armed it and more than 100 ms
        /// have passed since that press. For example, a move 50 ms after the press is ignored,
        /// while one 150 ms after starts the drag.
        /// </summary>
        private void lbl_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (DragPossible == true)
                {
                    long ticks = DateTime.Now.Ticks;
                    long deltaticks = ticks - LastMouseDownTick;

                    if (deltaticks / TimeSpan.TicksPerMillisecond > 100)
                    {
                        // Disarming and clearing the count before DoDragDrop keeps a later move
                        // from starting a second drag.
                        DragPossible = false;
                        MouseDownCount = 0;

                        // ptemp_DragDrop reads the moved item from LabelBeingDragged rather than
                        // from the drag data. DoDragDrop does not return until the drop ends.
                        LabelBeingDragged = (Label)sender;
                        LabelBeingDragged.DoDragDrop(LabelBeingDragged, DragDropEffects.Move);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Leaving the label disarms the drag and forgets earlier presses, so both presses of a
        /// double-click must land without leaving it.
        /// </summary>
        private void lbl_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                DragPossible = false;
                MouseDownCount = 0;
            }
            catch (Exception ex)
            {
                string pp = ex.Message.ToString();
            }

        }

        /// <summary>
        /// Counts left presses to detect a double-click. Each press arms a drag and records its
        /// time. A gap longer than the system double-click time restarts the count at 1. A second
        /// press within the window disarms the drag and opens the day editor for the label's panel.
        /// For example, with a 500 ms window, presses 300 ms apart open the editor, but presses 600
        /// ms apart do not.
        /// </summary>
        private void lbl_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Watch for double-clicks
                if (e.Button == MouseButtons.Left)
                {
                    DragPossible = true;

                    long ticks = DateTime.Now.Ticks;
                    long deltaticks = ticks - LastMouseDownTick;
                    // The time is stored before the tests, so the next press, and lbl_MouseMove,
                    // measure from this press.
                    LastMouseDownTick = ticks;
                    MouseDownCount += 1;

                    // Ticks are turned into whole milliseconds by integer division. A gap of
                    // exactly the double-click time fails both this test and the one below, so the
                    // count goes up without opening the editor.
                    if (deltaticks / TimeSpan.TicksPerMillisecond > SystemInformation.DoubleClickTime)
                    {
                        MouseDownCount = 1;
                        return;
                    }

                    if (MouseDownCount > 1)     // At least 2 mouse downs have occurred
                    {
                        // The mouse downs occurred within the double click time window
                        if (deltaticks / TimeSpan.TicksPerMillisecond < SystemInformation.DoubleClickTime)
                        {
                            DragPossible = false;
                            MouseDownCount = 0;

                            Label l = (Label)sender;

                            EditDay((DoubleBufferPanel)l.Parent);

                            return;
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Moves the dragged item to the day panel it was dropped on. Both dates come from the
        /// panels' names: the four digits after "p" are the year, then two for the month and two
        /// for the day. Dropping on the item's own day returns without saving.
        /// </summary>
        private void ptemp_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                DoubleBufferPanel p1 = (DoubleBufferPanel)LabelBeingDragged.Parent;

                int y1 = Convert.ToInt16(p1.Name.Substring(1, 4));
                int m1 = Convert.ToInt16(p1.Name.Substring(5, 2));
                int d1 = Convert.ToInt16(p1.Name.Substring(7, 2));
                DoubleBufferPanel p2 = (DoubleBufferPanel)sender;
                int y2 = Convert.ToInt16(p2.Name.Substring(1, 4));
                int m2 = Convert.ToInt16(p2.Name.Substring(5, 2));
                int d2 = Convert.ToInt16(p2.Name.Substring(7, 2));

                if ((y1 == y2) && (m1 == m2) && (d1 == d2))
                {
                    return;
                }

                // Label held in LabelBeingDragged.Text
                SaveSingleItem(y1,m1,d1, LabelBeingDragged.Text,"move",y2,m2,d2);

                // The data is reread before the redraw so both cells show the move, and the
                // holiday flags are reset first, as before every RedrawDay in this file.
                ReadData(false);
                ResetHolidayDisplayFlags();
                RedrawDay(m1,d1,y1);
                RedrawDay(m2,d2,y2);
            }
            catch (Exception) { }
        }
     
        /// <summary>
        /// Allows a move over any day panel, whatever is being dragged.
        /// </summary>
        private void ptemp_DragOver(object sender, DragEventArgs e)
        {
            try
            {
                e.Effect = DragDropEffects.Move;
            }
            catch (Exception ex)
            {
                string pp = ex.Message.ToString();
            }

        }

        /// <summary>
        /// Copies a red button's linked data to the clipboard and shows it. The Tag holds the label
        /// name, a ";" and the data. Only the part after the first ";" is copied.
        /// </summary>
        private void pic_Click(object sender, EventArgs e)
        {
            try
            {
                string strData = string.Empty;
                string strLabelName = string.Empty;
                string strCopyToClipboard = string.Empty;

                PictureBox pic = (PictureBox)sender;
                strData = pic.Tag.ToString();
                strLabelName = strData.Substring(0, strData.IndexOf(";"));
                strCopyToClipboard = strData.Substring(strData.IndexOf(";") + 1);
                Clipboard.SetText(strCopyToClipboard);

                MessageBox.Show(strCopyToClipboard,"Copied to Clipboard");
            }
            catch (Exception ex)
            {
                string pp = ex.Message.ToString();
            }
        }

        /// <summary>
        /// Callers pass one character. It returns true for a to z in either case and 0 to 9, and
        /// false for other characters, accented letters included.
        /// </summary>
        private bool IsAlphanumeric(string s)
        {
            try
            {
                return "abcdefghijklmnopqrstuvwxyz1234567890".Contains(s.ToLower());
            }
            catch (Exception ex)
            {
                string pp = ex.Message.ToString();
            }
            return false;
        }

        /// <summary>
        /// Finds stored data linked to keywords in s. The first pass returns right away with the
        /// first explicit keyword found anywhere in the text, followed by that entry's data. The
        /// second pass takes plain keywords only when they stand alone, and joins one block per
        /// matching entry. s is lowercased but the keywords are not, so matching relies on keywords
        /// being stored in lowercase.
        /// </summary>
        private string[] GetLinkedData(string s)
        {
            try
            {
                string[] stra = null;
                s = s.ToLower();

                // Any explicit keywords get first priority before search for any others
                foreach (clsLinkedData ld in LinkedData)
                {
                    for (int k = 0; k < ld.ExplicitKeyWords.Length; k++)
                    {
                        if (s.Contains(ld.ExplicitKeyWords[k]) == true)
                        {
                            // The result is the explicit keyword itself followed by every data
                            // line of its entry.
                            stra = new String[ld.LinkedData.Length + 1];
                            stra[0] = ld.ExplicitKeyWords[k];

                            for (int i = 0; i < ld.LinkedData.Length; i++)
                            {
                                stra[i + 1] = ld.LinkedData[i];
                            }

                            return stra;
                        }
                    }
                }

                foreach (clsLinkedData ld in LinkedData)
                {
                    for (int k = 0; k < ld.KeyWords.Length; k++)
                    {
                        // Only the first occurrence of each keyword is tested for standing alone.
                        int j = s.IndexOf(ld.KeyWords[k]);
                        if (j != -1)
                        {
                            // To deal with, say, "frog" when I want "fr", "Georgia" when I want "ga", and "tag" when I want "ta", etc
                            bool blnPrevCharAlphanumeric = false;
                            bool blnNextCharAlphanumeric = false;

                            // The characters on both sides of the match must not be letters or
                            // digits. For example, "ga" in "georgia" sits at 5 after "i" and is
                            // rejected, while "ga trip" has nothing before and a space after, so
                            // it is accepted.
                            if (j > 0) blnPrevCharAlphanumeric = IsAlphanumeric(s.Substring(j - 1, 1));
                            if ((j + ld.KeyWords[k].Length) < s.Length) blnNextCharAlphanumeric = IsAlphanumeric(s.Substring(j + ld.KeyWords[k].Length, 1));

                            if ((blnPrevCharAlphanumeric == false) && (blnNextCharAlphanumeric == false))
                            {
                                // This is at least the first match
                                if (stra == null)
                                {
                                    stra = new String[ld.LinkedData.Length + 1];

                                    // Each block starts with its keyword in brackets, followed by
                                    // the entry's data.
                                    stra[0] = "[" + ld.KeyWords[k] + "]";

                                    for (int i = 0; i < ld.LinkedData.Length; i++)
                                    {
                                        stra[i + 1] = ld.LinkedData[i];
                                    }
                                }
                                else
                                {
                                    // Expand and combine
                                    string[] straX = new String[stra.Length];
                                    System.Array.Copy(stra, straX, stra.Length);

                                    // The new array holds the old lines, a blank line, the header
                                    // and the new data. For example, an old block of 3 lines plus
                                    // an entry with 1 data line gives 3 + 1 + 1 + 1 = 6 lines:
                                    // [kw1], a, b, blank, [kw2], c.
                                    stra = new String[ld.LinkedData.Length + 1 + 1 + straX.Length];

                                    for (int i = 0; i < straX.Length; i++)
                                    {
                                        stra[i] = straX[i];
                                    }

                                    // Add a blank in between
                                    stra[straX.Length] = string.Empty;

                                    stra[straX.Length + 1] = "[" + ld.KeyWords[k] + "]";

                                    for (int i = 0; i < ld.LinkedData.Length; i++)
                                    {
                                        stra[i + straX.Length + 2] = ld.LinkedData[i];
                                    }
                                }

                                // After its first standalone keyword, an entry adds no more
                                // blocks, and the search moves to the next entry.
                                break;
                            }
                        }
                    }
                }

                // Null when nothing matched, so AddLineToPanel adds no button.
                return stra;
            }
            catch (Exception ex)
            {
                string pp = ex.Message.ToString();
                // An error gives null too, so the item is shown without a button.
                return null;
            }
        }

        /// <summary>
        /// Selects the clicked item's day cell, taking the day from the two digits after position 7
        /// of the panel name. Nothing happens when the panel is docked to Fill.
        /// </summary>
        private void lbl_Click(object sender, EventArgs e)
        {
            try
            {
                Label l = (Label) sender;
                DoubleBufferPanel p = (DoubleBufferPanel) l.Parent;

                if (p.Dock != System.Windows.Forms.DockStyle.Fill)
                {
                    SwitchCurrentDayCell(Int32.Parse(p.Name.Substring(7)));
                }
            }
            catch (Exception ex)
            {
                string pp = ex.Message.ToString();
            }
        }

        /// <summary>
        /// Selects the day like lbl_Click, then opens the address at the start of the label text.
        /// </summary>
        private void lbl_ClickURL(object sender, EventArgs e)
        {
            try
            {
                Label l = (Label)sender;
                DoubleBufferPanel p = (DoubleBufferPanel)l.Parent;

                if (p.Dock != System.Windows.Forms.DockStyle.Fill) SwitchCurrentDayCell(Int32.Parse(p.Name.Substring(7)));

                string url = string.Empty;
                for (int i = 0; i < l.Text.Length; i++)
                {
                    // The address ends at the first space, '!' or '*'. Trailing notes and the
                    // highlight or completed markers are therefore not opened.
                    if ((l.Text.Substring(i, 1) == " ") || (l.Text.Substring(i, 1) == "!") || (l.Text.Substring(i, 1) == "*")) break ;
                    url = url + l.Text.Substring(i, 1);
                }

                // The "&" doubled for display in AddLineToPanel is turned back before the address
                // is opened.
                clsCommon.OpenWithShell(url.Replace("&&", "&"));
            }
            catch (Exception ex)
            {
                string pp = ex.Message.ToString();
            }
        }

        /// <summary>
        /// Selects the day, then opens the birthday editor, which does not depend on the selected
        /// day.
        /// </summary>
        private void lbl_Click_Birthday(object sender, EventArgs e)
        {
            try
            {
                Label l = (Label)sender;
                DoubleBufferPanel p = (DoubleBufferPanel)l.Parent;
                if (p.Dock != System.Windows.Forms.DockStyle.Fill) SwitchCurrentDayCell(Int32.Parse(p.Name.Substring(7)));

                EditBirthdays();
            }
            catch (Exception ex)
            {
                string pp = ex.Message.ToString();
            }
        }

        /// <summary>
        /// Selects the day, then opens the holiday editor.
        /// </summary>
        private void lbl_Click_Holiday(object sender, EventArgs e)
        {
            try
            {
                Label l = (Label)sender;
                DoubleBufferPanel p = (DoubleBufferPanel)l.Parent;
                if (p.Dock != System.Windows.Forms.DockStyle.Fill) SwitchCurrentDayCell(Int32.Parse(p.Name.Substring(7)));

                EditHolidays();
            }
            catch (Exception ex)
            {
                string pp = ex.Message.ToString();
            }
        }

        /// <summary>
        /// Selects the day, then opens the anniversary editor.
        /// </summary>
        private void lbl_Click_Anniversary(object sender, EventArgs e)
        {
            try
            {
                Label l = (Label)sender;
                DoubleBufferPanel p = (DoubleBufferPanel)l.Parent;
                if (p.Dock != System.Windows.Forms.DockStyle.Fill) SwitchCurrentDayCell(Int32.Parse(p.Name.Substring(7)));

                EditAnniversaries();
            }
            catch (Exception ex)
            {
                string pp = ex.Message.ToString();
            }
        }

        /// <summary>
        /// Selects the day whose name label was clicked. Day panels docked to Fill are left alone.
        /// </summary>
        private void lblName_Click(object sender, EventArgs e)
        {
            try
            {
                Label l = (Label)sender;
                DoubleBufferPanel p = (DoubleBufferPanel)l.Parent;
                
                if (p.Dock != System.Windows.Forms.DockStyle.Fill)
                {
                    SwitchCurrentDayCell(Int32.Parse(p.Name.Substring(7)));
                }
              
            }
            catch (Exception ex)
            {
                string pp = ex.Message.ToString();
            }
        }

        /// <summary>
        /// A click on the empty part of a day panel selects that day in the same way.
        /// </summary>
        private void ptemp_Click(object sender, EventArgs e)
        {
            try
            {
                DoubleBufferPanel p = (DoubleBufferPanel)sender;
                if (p.Dock != System.Windows.Forms.DockStyle.Fill)
                {
                    SwitchCurrentDayCell(Int32.Parse(p.Name.Substring(7)));
                }
            }
            catch (Exception ex)
            {
                string pp = ex.Message.ToString();
            }

        }

        /// <summary>
        /// Creates a new journal from the template only when the template exists and the journal
        /// does not, so an existing journal is never overwritten. Lines whose trimmed text starts
        /// with "//" are dropped. "{date}" in the other lines becomes mm, dd and yyyy joined by
        /// hyphens.
        /// </summary>
        private void CopyJournalTemplate(string TemplateJournalFileName,
            string NewJournalFileName,string mm, string dd, string yyyy)
        {
            TextReader objTextReaderTemplate = null;
            try
            {
                if (File.Exists(TemplateJournalFileName) == true)
                {
                    if (File.Exists(NewJournalFileName) == false)
                    {
                        FileInfo objFileInfoTemplate = new FileInfo(TemplateJournalFileName);
                        objTextReaderTemplate = objFileInfoTemplate.OpenText();

                        StreamWriter objStreamWriter = new StreamWriter(NewJournalFileName);

                        int lineCounter = 0;
                        string lineOfText = objTextReaderTemplate.ReadLine();
                        while (lineOfText != null)
                        {
                            try
                            {
                                lineCounter += 1;

                                // No more than 100000 lines are copied.
                                if (lineCounter > 100000) break;


                                // Trimmed lines of 0 or 1 characters are kept. The short-circuit
                                // keeps Substring(0, 2) from running on them, where it would
                                // throw.
                                if ((lineOfText.Trim().Length <= 1) || (lineOfText.Trim().Substring(0, 2) != "//"))
                                {
                                    lineOfText = lineOfText.Replace("{date}", mm + "-" + dd + "-" + yyyy);
                                    objStreamWriter.WriteLine(lineOfText);
                                }

                                //Read the next line
                                lineOfText = objTextReaderTemplate.ReadLine();
                            }
                            catch { }

                        }

                        objTextReaderTemplate.Close();
                        objStreamWriter.Close();
                    }
                }

            }
            catch
            {
                if (objTextReaderTemplate != null) objTextReaderTemplate.Close();
            }
        }

        /// <summary>
        /// Opens the journal of the clicked day on a left click. The icon's Tag is the file name
        /// yyyy-MM-dd.txt, so the year is at position 0, the month at 5 and the day at 8.
        /// </summary>
        private void picJournal_Click(object sender, EventArgs e)
        {
            try
            {
                MouseEventArgs mouse = (MouseEventArgs)e;
                if (mouse.Button.ToString() == "Left")
                {
                    PictureBox p = (PictureBox)sender;

                    string mm = string.Empty;
                    string dd = string.Empty;
                    string yyyy = string.Empty;
                    string tag = p.Tag.ToString();

                    yyyy = tag.Substring(0, 4);
                    mm = tag.Substring(5, 2);
                    dd = tag.Substring(8, 2);

                    // The journal is listed and its day redrawn before the file exists, and the
                    // icon takes the template image.
                    AddJournalFile(p.Tag.ToString());
                    p.Image = picJournalTemplate.Image;
                    string thisfile = Global.DataPath_Data + "\\journal\\" + p.Tag;

                    // The template is copied before Notepad opens, so a new journal opens with the
                    // template's text. An existing journal is opened unchanged.
                    CopyJournalTemplate(Global.DataPath_Data + "\\journal\\" + "template.txt",
                        thisfile,mm,dd,yyyy);

                    clsCommon.OpenFileInWindow(notepadexe, thisfile, p.Tag.ToString() + " - Notepad");
                }
            }
            catch { }
        }

        /// <summary>
        /// Lists the journals, the yyyy-MM-dd.txt files of the data folder's journal folder.
        /// </summary>
        private void InitializeJournalFiles()
        {
            // The list is replaced before the folder is read, so a missing folder leaves an empty
            // list instead of the old one.
            try
            {
                JournalFiles = new System.Collections.Generic.List<string>();
                foreach (string strFile in Directory.GetFiles(Global.DataPath_Data + "\\journal", "????-??-??.txt"))
                    JournalFiles.Add(GetFileName(strFile));
            }
            catch (Exception ex)
            {
                string pp = ex.Message.ToString();
            }
        }

        /// <summary>
        /// Compares whole names, case-sensitively.
        /// </summary>
        private bool JournalFileExists(string strName)
        {
            return JournalFiles.Contains(strName);
        }

        /// <summary>
        /// Never adds a duplicate, but always redraws the day so its icon and tooltip follow the
        /// list.
        /// </summary>
        private void AddJournalFile(string strName)
        {
            if (!JournalFileExists(strName)) JournalFiles.Add(strName);
            RedrawJournalDay(strName);
        }

        /// <summary>
        /// The day is redrawn even when the name was not in the list.
        /// </summary>
        private void RemoveFromJournalFiles(string strName)
        {
            JournalFiles.Remove(strName);
            RedrawJournalDay(strName);
        }

        /// <summary>
        /// Redraws the day of a journal (yyyy-MM-dd.txt), so that its icon and tooltip follow the
        /// journal list.
        /// </summary>
        private void RedrawJournalDay(string strName)
        {
            // RedrawDay takes month, day, year, parsed from positions 5, 8 and 0 of a yyyy-MM-dd
            // name.
            ResetHolidayDisplayFlags();
            RedrawDay(Int32.Parse(strName.Substring(5, 2)), Int32.Parse(strName.Substring(8, 2)), Int32.Parse(strName.Substring(0, 4)));
        }

        /// <summary>
        /// The menu's source control is the journal icon. Delete is enabled only when that icon's
        /// journal is in the list.
        /// </summary>
        private void mnuJournal_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                PictureBox p = (PictureBox)mnuJournal.SourceControl;
                mnuDeleteJournal.Enabled = JournalFileExists(p.Tag.ToString());
            }
            catch (Exception ex)
            {
                string pp = ex.Message.ToString();
            }
        }

        /// <summary>
        /// The synthetic left-button arguments pass both the cast and the button test in
        /// picJournal_Click.
        /// </summary>
        private void mnuOpenJournal_Click(object sender, EventArgs e)
        {
            // Does what a left click on the journal icon does.
            picJournal_Click(mnuJournal.SourceControl, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
        }

        /// <summary>
        /// Double-clicking a day's name label opens the editor for its panel.
        /// </summary>
        private void lblName_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                Label l = (Label)sender;
                EditDay((DoubleBufferPanel)l.Parent);

            }
            catch (Exception ex)
            {
                string pp = ex.Message.ToString();
            }
        }

        /// <summary>
        /// Double-clicking the empty part of a day panel opens its editor.
        /// </summary>
        private void ptemp_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                EditDay((DoubleBufferPanel)sender);
            }
            catch (Exception ex)
            {
                string pp = ex.Message.ToString();
            }
        }

        /// <summary>
        /// Finds a day panel by name in whichever main panel intMain selects. Month 3 and day 7
        /// give a name ending in "0307". A missing panel gives null, and any error also returns
        /// null.
        /// </summary>
        private DoubleBufferPanel GetDayPanel(int aiYear, int aiMonth, int aiDay)
        {
            try
            {
                DoubleBufferPanel dbp;

                if (intMain == 1)
                    dbp = (DoubleBufferPanel) pMain1.Controls["p" + aiYear.ToString("0000") + aiMonth.ToString("00") + aiDay.ToString("00")];
                else
                    dbp = (DoubleBufferPanel) pMain2.Controls["p" + aiYear.ToString("0000") + aiMonth.ToString("00") + aiDay.ToString("00")];
                
                return dbp;
            }
            catch
            {
                return null;
            }
        }


        /// <summary>
        /// Shows the day editor for a date and keeps showing it while the user steps to the next
        /// day, the previous day or today. A single form is reused and disposed at the end.
        /// </summary>
        private void EditDay(int aiYear, int aiMonth, int aiDay)
        {
            try
            {
                ResetHolidayDisplayFlags();
              
                frmEditDay f = new frmEditDay();

                f.objFrmCal = this;
                f.notepadexe = this.notepadexe;

                // The editor gets 60% of this window's size, but no less than its minimum. For
                // example, 1000 x 700 gives 600 x 420, raised to 450 high if the minimum height is
                // 450.
                int i = (int)(0.6 * this.Width);
                int j = (int)(0.6 * this.Height);

                if (j < f.MinimumSize.Height) j = f.MinimumSize.Height;
                if (i < f.MinimumSize.Width) i = f.MinimumSize.Width;

                f.Width = i;
                f.Height = j;

                while (true)
                {
                    string strDayItems = string.Empty;

                    if (DayItems != null)
                    {
                        foreach (clsDayItem nDayItem in DayItems)
                        {
                            // Each chosen item becomes one CRLF-ended line, "MM/dd/yyyy
                            // description".
                            if (nDayItem.d == aiDay)
                            {
                                strDayItems = strDayItems +
                                        nDayItem.m.ToString("00") + "/" +
                                        nDayItem.d.ToString("00") + "/" +
                                        nDayItem.y.ToString("0000") + " " +
                                        nDayItem.Description + "\r\n";
                            }
                        }
                    }

                    String ld_CurDayHeading = string.Empty;

                    if (blnShowBirthday == true)
                    {
                        if (Birthdays != null)
                        {
                            foreach (clsBirthday bd in Birthdays)
                            {
                                // Birthdays match on month and day in any year. The suffix is
                                // "Born" in the birth year and otherwise "#" plus the year
                                // difference, with "?" when inaccurate. For example, born 1990 and
                                // shown in 2020 gives "(#30)", or "(#30?)". Years before the birth
                                // give a negative number.
                                if ((bd.d == aiDay) && (bd.m == aiMonth))
                                {
                                    string strOut = bd.Description;
                                    strOut += " (";
                                    if (aiYear == bd.y) strOut += "Born"; else
                                    {
                                        strOut += "#";
                                        strOut += Convert.ToString(aiYear - bd.y);
                                    }

                                    if (bd.Accurate == false) strOut += "?";

                                    strOut += ")";

                                    // Heading lines end with "\n", not CRLF like the day items.
                                    ld_CurDayHeading = ld_CurDayHeading + strOut + "\n";
                                }
                            }
                        }

                        if (Anniversaries != null)
                        {
                            foreach (clsAnniversary an in Anniversaries)
                            {
                                if ((an.d == aiDay) && (an.m == aiMonth))
                                {
                                    string strOut2 = an.Description;
                                    strOut2 += " (";
                                    // Anniversaries follow the same pattern, with "Occurred" in
                                    // their own year.
                                    if (aiYear == an.y) strOut2 += "Occurred"; else
                                    {
                                        strOut2 += "#";
                                        strOut2 += Convert.ToString(aiYear - an.y);
                                    }

                                    if (an.Accurate == false) strOut2 += "?";

                                    strOut2 += ")";

                                    ld_CurDayHeading = ld_CurDayHeading + strOut2 + "\n";
                                }
                            }
                        }
                    }

                    // The form is reused, so its result flags are cleared on every pass. Otherwise
                    // the last pass's navigation would repeat.
                    f.RedrawCal = false;
                    f.boolChanged = false;
                    f.boolGotoNextDay = false;
                    f.boolGotoPrevDay = false;
                    f.boolGotoToday = false;

                    f.m = aiMonth;
                    f.d = aiDay;
                    f.y = aiYear;

                    f.strDayItems = strDayItems;

                    if (blnShowHoliday == true)
                        f.strHoliday = GetHolidayName(aiYear, aiMonth, aiDay);
                    else
                        f.strHoliday = string.Empty;

                    if (blnShowBirthday == true)
                        f.strBirthdays = ld_CurDayHeading;
                    else
                        f.strBirthdays = string.Empty;

                    // BuildControls runs after all the inputs are set, and ShowDialog blocks until
                    // the editor closes.
                    f.BuildControls();

                    f.ShowDialog();

                    // After a save, the data is reread and the recorded days are redrawn.
                    if (f.RedrawCal == true)
                    {
                        ResetHolidayDisplayFlags();

                        this.ReadData(false);

                        // Birthdays, anniversaries and holidays are read only once, on the first
                        // save that needs it.
                        if (NeverReadBirthdaysOrAnniversaries == true)
                        {
                            this.ReadBirthdays();
                            this.ReadAnniversaries();
                            this.ReadHolidays();
                            NeverReadBirthdaysOrAnniversaries = false;
                        }

                        // RedrawDates is cleared after use so those days are not redrawn again on
                        // a later pass.
                        if (RedrawDates != null)
                        {
                            foreach (DateTime dt in RedrawDates)
                            {
                                this.RedrawDay(dt.Month, dt.Day, dt.Year);

                            }

                            RedrawDates.Clear();
                        }
                    }
                    
                    if (f.boolGotoNextDay == true)
                    {
                        // Next day within the month. On the last day, dmax, it moves to day 1 of
                        // the next month and takes the month and year from m and y after
                        // Goto_NextMonth. For example, day 31 with dmax 31 goes to day 1.
                        if (aiDay < this.dmax)
                        {
                            this.SwitchCurrentDayCell(aiDay + 1);
                            aiDay = this.d = aiDay + 1;
                        }
                        else
                        {
                            this.Goto_NextMonth();
                            this.SwitchCurrentDayCell(1);
                            aiDay = this.d = 1;
                            aiMonth = m;
                            aiYear = y;
                        }
                    }
                    else if (f.boolGotoPrevDay == true)
                    {
                        if (aiDay > 1)
                        {
                            this.SwitchCurrentDayCell(aiDay - 1);
                            aiDay = this.d = aiDay - 1;
                        }
                        else
                        {
                            // On day 1, moves to the previous month and uses dmax as it stands
                            // after Goto_PreviousMonth.
                            this.Goto_PreviousMonth();
                            this.SwitchCurrentDayCell(dmax);
                            aiDay = this.d = dmax;
                            aiMonth = m;
                            aiYear = y;
                        }
                    }
                    else if (f.boolGotoToday == true)
                    {
                        // The date is read back from d, m and y after Goto_Today.
                        this.Goto_Today();
                        aiDay = this.d;
                        aiMonth = m;
                        aiYear = y;
                    }
                    else
                    {
                        // The editor closed without navigating, so the loop ends.
                        break;
                    }
                }

                f.Close();
                f.Dispose();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Opens the editor for a day panel. The year, month and day are parsed from the name's
        /// digits after "p", and a null panel does nothing.
        /// </summary>
        private void EditDay(DoubleBufferPanel p)
        {
            try
            {
                if (p == null) return;

                int aiYear = 0;
                int aiMonth = 0;
                int aiDay = 0;

                // For each controlled panel in each day cell
                aiYear = Int16.Parse(p.Name.Substring(1, 4));
                aiMonth = Int16.Parse(p.Name.Substring(5, 2));
                aiDay = Int16.Parse(p.Name.Substring(7, 2));
                EditDay(aiYear, aiMonth, aiDay);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Rebuilds the documents menu and the documents combo from DocumentFiles. The menu shows
        /// one item per file, a separator when there are files, then the folder item. The combo
        /// shows two fixed entries, then the file names, and is sized to its widest text.
        /// </summary>
        private void ShowToolbar()
        {
            try
            {
                mnuDocuments.DropDownItems.Clear();

                int i = 0;
                foreach (String s in DocumentFiles)
                {
                    ToolStripMenuItem mi = new ToolStripMenuItem();
                    // Only the name after the last backslash is shown, its "&" doubled so that
                    // it is not taken as a mnemonic. mi_Click rebuilds the path from the
                    // documents folder.
                    mi.Text = s.Substring(s.LastIndexOf("\\") + 1).Replace("&", "&&");
                    mi.Click += new EventHandler(mi_Click);
                    mnuDocuments.DropDownItems.Add(mi);
                    i += 1;
                }

                if (i > 0)
                {
                    ToolStripSeparator ss = new ToolStripSeparator();
                    mnuDocuments.DropDownItems.Add(ss);
                }

                ToolStripMenuItem miOpenFolder = new ToolStripMenuItem();
                miOpenFolder.Text = "Open Documents Folder...";
                miOpenFolder.Click += new EventHandler(mi_Click);
                mnuDocuments.DropDownItems.Add(miOpenFolder);

                // Documents
                int maxwidth = 0;

                cboDocuments.Items.Clear();
                cboDocuments.Items.Add("(select file)");
                cboDocuments.Items.Add("(open documents folder)");

                foreach (String s in DocumentFiles)
                {
                    cboDocuments.Items.Add(s.Substring(s.LastIndexOf("\\") + 1));
                }

                foreach (Object o in cboDocuments.Items)
                {
                    string thing = o.ToString();
                    // Widths are measured in the combo's own font.
                    int width = (int)objGraphics.MeasureString(thing, cboDocuments.Font).Width;
                    if (width > maxwidth) maxwidth = width;
                }

                if (cboDocuments.Items.Count == 0)
                    cboDocuments.Visible = false;
                else
                {
                    cboDocuments.Visible = true;
                    cboDocuments.Width = maxwidth;
                    // Setting index 0 raises SelectedIndexChanged, which does nothing for index 0,
                    // and focus returns to the visible main panel.
                    cboDocuments.SelectedIndex = 0;

                    if (intMain == 1)
                    {
                        if (pMain1 != null) pMain1.Focus();
                    }
                    else
                    {
                        if (pMain2 != null) pMain2.Focus();
                    }
                }

                LoadMru();
                cboDocuments.Refresh();
            }
            catch (Exception ex)
            {
                string pp = ex.Message.ToString();
            }
         }

        /// <summary>
        /// A menu item's ToString gives its text, which either names the folder item or is a file
        /// name with doubled "&amp;". The path is rebuilt from the documents folder.
        /// </summary>
        private void mi_Click(object sender, EventArgs e)
        {
            try
            {
                  if (sender.ToString() == "Open Documents Folder...")
                  {
                      string _file = Global.DataPath_Data + "\\" + "documents\\";
                      clsCommon.OpenWithShell(_file);

                  }
                  else if (sender.ToString() != "(select file)")
                  {
                      string _file = Global.DataPath_Data + "\\" + "documents\\" + sender.ToString().Replace("&&", "&");
                      clsCommon.OpenWithShell(_file);
                  }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Lists the files of the data folder's documents folder, by name.
        /// </summary>
        private void InitializeDocumentFiles()
        {
            // The list is created before the folder is read, so a missing folder leaves it empty.
            // The full paths are then sorted with the default string comparer.
            try
            {
                DocumentFiles = new System.Collections.Generic.List<string>();
                foreach (string strFile in Directory.GetFiles(Global.DataPath_Data + "\\documents"))
                    DocumentFiles.Add(Global.DataPath_Data + "\\documents\\" + GetFileName(strFile));
                DocumentFiles.Sort();
            }
            catch (Exception ex)
            {
                string pp = ex.Message.ToString();
            }
        }

        /// <summary>
        /// Opens a file of the documents folder and records it as the most recent document.
        /// </summary>
        private void OpenDocument(string strName)
        {
            // strName is a bare file name. It is recorded as most recent only after opening.
            clsCommon.OpenWithShell(Global.DataPath_Data + "\\documents\\" + strName);
            SaveMru(strName);
        }

        private void cboDocuments_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Index 0 is "(select file)" and 1 "(open documents folder)"; the files follow.
                if (cboDocuments.SelectedIndex == 1)
                    clsCommon.OpenWithShell(Global.DataPath_Data + "\\documents\\");
                else if (cboDocuments.SelectedIndex > 1)
                    OpenDocument(cboDocuments.SelectedItem.ToString());
                // Going back to index 0 raises the event again, which then does nothing, so the
                // combo always shows "(select file)" and each pick acts only once.
                if (cboDocuments.SelectedIndex > 0) cboDocuments.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                string pp = ex.Message.ToString();
            }
        }
    }
}
