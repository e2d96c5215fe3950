/*
 * Handles keyboard and button navigation between days, months and years in the calendar form, and
 * loads the text data files that feed the drawn calendar. Navigation works on the shared y, m and
 * d fields. Month and year moves clamp d and call DrawCal, while SwitchCurrentDayCell only
 * recolors two day panels in the month already on screen. ReadData parses cal.txt into DayItems
 * for the shown month, or for it and the next two, and skips the disk read when the file's write
 * time and the month match the last read. The other readers use FileChanged stamps the same way,
 * and GetHolidayName resolves holidays for a date through Displayed flags that
 * ResetHolidayDisplayFlags clears. Most methods catch and discard their own exceptions, so a
 * failure leaves the shared fields as far as they got.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace cal
{
    public partial class frmCal : Form
    {
        /// <summary>
        /// Moves the highlight inside the month already drawn by recoloring panels, with no redraw.
        /// Each panel is looked up by the name "p" + year + two-digit month + two-digit day, so y
        /// 2024, m 3 and newd 5 give "p20240305". Both names use the current m and y, so newd must
        /// be a day of that month. Controls[name] gives null for an unknown name, and setting
        /// BackColor then throws into the catch below.
        /// </summary>
        private void SwitchCurrentDayCell(int newd)
        {
            try
            {
                // A repeated request for the day that is already selected in the selected month
                // returns here, so nothing is repainted.
                if (d == newd && m == m_selected && y == y_selected) return;

                //deselect
                string pcontrolname_old = "p" + y.ToString() + m.ToString("00") + d.ToString("00");
                string pcontrolname_new = "p" + y.ToString() + m.ToString("00") + newd.ToString("00");

                // intMain picks which of the two main panels holds the current grid. The two
                // branches differ only in that container.
                if (intMain == 1)
                {
                    DoubleBufferPanel p_old = (DoubleBufferPanel)pMain1.Controls[pcontrolname_old];
                    // The old cell goes back to the normal day color at alpha 125 and loses its
                    // scroll bars.
                    p_old.BackColor = Color.FromArgb(125, colorDAYbg);
                    p_old.AutoScroll = false;
                  
                    DoubleBufferPanel p_new = (DoubleBufferPanel)pMain1.Controls[pcontrolname_new];
                    // The new cell gets the selected color at alpha 225, and it scrolls only when
                    // the panel is at least minDayScrollWidth wide.
                    p_new.BackColor = Color.FromArgb(225, colorSELECTEDDAYbg);
                    if (p_new.Width >= minDayScrollWidth) p_new.AutoScroll = true;
                }
                else
                {
                    DoubleBufferPanel p_old = (DoubleBufferPanel)pMain2.Controls[pcontrolname_old];
                    p_old.BackColor = Color.FromArgb(125, colorDAYbg);
                    p_old.AutoScroll = false;

                    DoubleBufferPanel p_new = (DoubleBufferPanel)pMain2.Controls[pcontrolname_new];
                    p_new.BackColor = Color.FromArgb(225, colorSELECTEDDAYbg);
                    if (p_new.Width >= minDayScrollWidth) p_new.AutoScroll = true;
                }

                //select
                d = newd;

                // These assignments run only after both lookups succeeded. An exception in either
                // lookup skips them, so d and the selected fields keep the old day.
                y_selected = y;
                m_selected = m;
                d_selected = d;
            }
            catch (System.Exception ex)
            {
                // The message is kept in a local and dropped; nothing is shown or logged. The same
                // holds for the other catch blocks written this way.
                string s = ex.Message.ToString();
            }
        }

        /// <summary>
        /// Maps keys to navigation. Alt combinations are ignored, and most keys check Control to
        /// choose between a move within the month and a jump by year or to the year's ends.
        /// </summary>
        private void frmCal_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // While text is being highlighted or the calendar is being drawn, key presses are
                // dropped, so y, m and d do not change in the middle of either.
                if (blnInHighlightText == true) return;
                if (blnDrawingCalendar == true) return;

                if (e.Alt == false)
                {
                    switch (e.KeyCode)
                    {
                        case Keys.Escape:
                            // Escape minimizes the window only without Control.
                            if (e.Control == false) this.WindowState = FormWindowState.Minimized;
                            break;

                        case Keys.Left:
                            if (e.Control == false)
                            {
                                // Left and Right stay inside the current month: Left stops at day
                                // 1 and Right at dmax, with no wrap into the neighboring month.
                                if (d > 1) SwitchCurrentDayCell(d - 1);
                            }
                            break;

                        case Keys.Right:
                            if (e.Control == false)
                            {
                                if (d < dmax) SwitchCurrentDayCell(d + 1);
                            }
                            break;

                        case Keys.Up:
                            if (e.Control == false)
                            {
                                // Up and Down move a week. From day 3, Up does nothing since 3 - 7
                                // = -4 < 1. From day 26 with dmax 30, Down does nothing since 33 >
                                // 30.
                                if (d - 7 >= 1) SwitchCurrentDayCell(d - 7);
                            }
                            break;

                        case Keys.Down:
                            if (e.Control == false)
                            {
                                if (d + 7 <= dmax) SwitchCurrentDayCell(d + 7);
                            }
                            break;

                        case Keys.Return:
                            // Return opens EditDay for the current date whether or not Control is
                            // held.
                            EditDay(y, m, d);
                            break;

                        // PageDown goes to the next month, and Ctrl+PageDown goes to the next
                        // year.
                        case Keys.PageDown:
                            if (e.Control == true)
                            {
                                Goto_NextYear();
                            }
                            else Goto_NextMonth();
                            break;

                        // PageUp goes to the previous month, and Ctrl+PageUp goes to the previous
                        // year.
                        case Keys.PageUp:
                            if (e.Control == true)
                            {
                                Goto_PreviousYear();
                            }
                            else Goto_PreviousMonth();
                            break;

                        case Keys.Home:
                            if (e.Control == true)
                            {
                                // Ctrl+Home redraws at January 1 of the current year, while plain
                                // Home only moves the highlight to day 1 in place.
                                DrawCal(new DateTime(y, 1, 1));
                            }
                            else
                            {
                                SwitchCurrentDayCell(1);
                            }
                            break;

                        case Keys.End:
                            if (e.Control == true)
                            {
                                // Ctrl+End redraws at December 31 of the current year, while plain
                                // End highlights day dmax.
                                DrawCal(new DateTime(y, 12, 31));
                            }
                            else
                            {
                                SwitchCurrentDayCell(dmax);
                            }
                            break;

                        case Keys.T:
                            // T jumps to today unless Control is held.
                            if (e.Control == false) Goto_Today();
                            break;

                        // The IME keys and Space have empty cases, so they do nothing here.
                        case Keys.IMEConvert:
                            break;

                        case Keys.IMENonconvert:
                            break;

                        case Keys.IMEAccept:
                            break;

                        case Keys.IMEModeChange:
                            break;

                        case Keys.Space:
                            break;
                    }
                }
            }
            catch (System.Exception ex)
            {
                string s = ex.Message.ToString();
            }
        }
        /// <summary>
        /// Same as PageUp without Control.
        /// </summary>
        private void btnPrevMonth_Click(object sender, System.EventArgs e)
        {
            Goto_PreviousMonth();
        }
        /// <summary>
        /// When today's month and year are already shown, only the highlight moves and the grid
        /// gets focus. Otherwise the calendar is redrawn at DateTime.Now.
        /// </summary>
        private void Goto_Today()
        {
            try
            {
                if (m == DateTime.Now.Month && y == DateTime.Now.Year)
                {
                    if (d != DateTime.Now.Day)
                    {
                        SwitchCurrentDayCell(DateTime.Now.Day);
                    }
                    if (intMain == 1) pMain1.Focus();
                    else pMain2.Focus();
                    return;
                }
                else
                {
                    // The selected date is zeroed before the redraw, so it matches no real month
                    // or year until it is set again. Because of that, the early return in
                    // SwitchCurrentDayCell cannot fire against it.
                    d_selected = 0;
                    m_selected = 0;
                    y_selected = 0;
                    DrawCal(DateTime.Now);
                }
            }
            catch (System.Exception ex)
            {
                string s = ex.Message.ToString();
            }
        }
        /// <summary>
        /// Moves one year back at the same month and day, and stops at minYear.
        /// </summary>
        private void Goto_PreviousYear()
        {
            try
            {
                if (y > minYear)
                {
                    y--;
                    // The day is clamped because the DateTime constructor throws for a day past
                    // the month's end. From February 29, 2024 the target year 2023 has 28 days, so
                    // d becomes 28.
                    if (DateTime.DaysInMonth(y, m) < d) d = DateTime.DaysInMonth(y, m);
                    DrawCal(new DateTime(y, m, d));
                }
            }
            catch (System.Exception ex)
            {
                string s = ex.Message.ToString();
            }
        }
        private void Goto_PreviousMonth()
        {
            try
            {
                // January wraps to December of the previous year. At January of minYear nothing is
                // redrawn and the grid only gets focus back.
                if (m == 1)
                {
                    if (y > minYear)
                    {
                        m = 12;
                        y--;
                    }
                    else
                    {
                        if (intMain == 1) pMain1.Focus();
                        else pMain2.Focus();
                        return;
                    }
                }
                else m--;

                // Clamps as for the year move: from March 31 into February 2023, d becomes 28.
                if (DateTime.DaysInMonth(y, m) < d) d = DateTime.DaysInMonth(y, m);

                DrawCal(new DateTime(y, m, d));
            }
            catch (System.Exception ex)
            {
                string s = ex.Message.ToString();
            }
        }
        /// <summary>
        /// Moves one year forward at the same month and day, and stops at maxYear.
        /// </summary>
        private void Goto_NextYear()
        {
            try
            {
                if (y < maxYear)
                {
                    y++;
                    // The same clamp applies: from February 29, 2024 to 2025, d becomes 28.
                    if (DateTime.DaysInMonth(y, m) < d) d = DateTime.DaysInMonth(y, m);
                    DrawCal(new DateTime(y, m, d));
                }
            }
            catch (System.Exception ex)
            {
                string s = ex.Message.ToString();
            }
        }
        private void Goto_NextMonth()
        {
            try
            {
                // December wraps to January of the next year. At December of maxYear the grid only
                // gets focus back.
                if (m == 12)
                {
                    if (y < maxYear)
                    {
                        m = 1;
                        y++;
                    }
                    else
                    {
                        if (intMain == 1) pMain1.Focus();
                        else pMain2.Focus();
                        return;
                    }
                }
                else m++;

                // From January 31 into February, d becomes 28, or 29 in a leap year.
                if (DateTime.DaysInMonth(y, m) < d) d = DateTime.DaysInMonth(y, m);

                DrawCal(new DateTime(y, m, d));
            }
            catch (System.Exception ex)
            {
                string s = ex.Message.ToString();
            }
        }
        /// <summary>
        /// Same as the T key.
        /// </summary>
        private void btnToday_Click(object sender, System.EventArgs e)
        {
            Goto_Today();
        }
        private void btnFind_Click(object sender, System.EventArgs e)
        {
            Find();
        }
        /// <summary>
        /// Loads cal.txt lines for the shown month into DayItems. With ReadNextMonthAlso set, it
        /// loads the next two months as well and always re-reads the file. Without it, the read is
        /// skipped when the file's write time and the month and year match the last read. It also
        /// refreshes the address book and the status label.
        /// </summary>
        private void ReadData(bool ReadNextMonthAlso)
        {
            try
            {
                // The label shows a red "loading", and DoEvents lets it paint before the file work
                // blocks the UI thread.
                lblInfo.ForeColor = System.Drawing.Color.Red;
                lblInfo.Text = "loading";
                Application.DoEvents();

                string cal_filepath = string.Empty;
                int charpos = 0;
                int fieldnum = 0;
                int recordnum = 0;
                string s = string.Empty;
                string ch = string.Empty;
                string t = string.Empty;
                string item_m = string.Empty;
                string item_d = string.Empty;
                string item_y = string.Empty;
                int calitem_m = 0;
                int calitem_d = 0;
                int calitem_y = 0;
                string calitem_typemydayname = string.Empty;
                string calitem_desc = string.Empty;
                string calitem_complete = "N";
                bool blnCalItemOutside_CurYear = false;

                #region add
                // Works out the two following months with year rollover. With m 12 and y 2024 this
                // gives m1 1, y1 2025, m2 2, y2 2025. With m 11 it gives m1 12, y1 2024, m2 1, y2
                // 2025.
                int m1 = m + 1;
                int y1 = y;
                if (m1 == 13)
                {
                    m1 = 1;
                    y1 = y1 + 1;
                }

                int m2 = m1 + 1;
                int y2 = y1;
                if (m2 == 13)
                {
                    m2 = 1;
                    y2 = y2 + 1;
                }
                #endregion

                // The address book is checked on every call, before the cal.txt tests, so it
                // refreshes even when cal.txt is unchanged or missing.
                ReadLinkedData();

                try
                {
                    #region readcal
                    cal_filepath = Global.DataPath_Data + @"\cal.txt";
                    // With no cal.txt the label is cleared and the method returns here. DayItems
                    // and the counts keep their previous values, and the ShowStatusInfo calls at
                    // the end are skipped.
                    if (!System.IO.File.Exists(cal_filepath)) { this.lblInfo.Text = string.Empty; return; }
                    FileInfo objcalfileInfo = new FileInfo(cal_filepath);

                    // The read is skipped only when all four hold: the argument is false, a stamp
                    // has been recorded, the write time equals it, and the month and year equal
                    // the last read. A call with true always reads.
                    if (ReadNextMonthAlso == false) //dont re-read from disk if logic doesnt require it
                    {
                        if (DateTimeStamp_Cal != DateTime.MinValue)
                        {
                            if (objcalfileInfo.LastWriteTime == DateTimeStamp_Cal)
                            {
                                if (m == LastReadData_m && y == LastReadData_y)
                                {
                                    this.lblInfo.Text = string.Empty;
                                    ShowStatusInfo();
                                    return;
                                }
                            }
                        }
                    }
                    // The write time, month and year are recorded here, before any line is parsed.
                    DateTimeStamp_Cal = objcalfileInfo.LastWriteTime;
                    LastReadData_y = y;
                    LastReadData_m = m;

                    // TempDayItems gathers every accepted line in file order. DayItems is rebuilt
                    // from it after the loop.
                    TempDayItems = new System.Collections.Generic.List<clsDayItem>();

                    // calitemcount counts each line read, including blank lines and lines that
                    // fail to parse. calitemcount_month counts only the items added, and calbytes
                    // holds the file size.
                    calitemcount = 0;
                    calitemcount_month = 0;
                    calbytes = 0;

                    System.IO.TextReader tr_cal;
                    tr_cal = objcalfileInfo.OpenText();
                    calbytes = objcalfileInfo.Length;

                    recordnum = 0;
                    // The first line is read before the loop. On an empty file s is null, the Trim
                    // throws, the per-line catch reads null again, and the counts stay zero.
                    s = tr_cal.ReadLine();

                    // Parses one line of the form "M/D/Y TYPE description" character by character
                    // through fieldnum 0 to 4. The line "3/14/24 b Dentist 10am*" gives month 3,
                    // day 14, year 2024, type "b" and description "Dentist 10am*".
                    do  //1 iteration = 1 line
                    {
                        try
                        {
                            recordnum++;
                            // Reading stops after 1,000,000 lines, and any later lines are
                            // ignored.
                            if (recordnum > 1000000) break;

                            // Trimming lets an indented line parse the same as one at the margin.
                            s = s.Trim();

                            calitemcount++;

                            //add item
                            item_m = string.Empty;
                            // Every per-line field is reset so that nothing from the previous line
                            // carries over.
                            item_d = string.Empty;
                            item_y = string.Empty;
                            calitem_m = 0;
                            calitem_d = 0;
                            calitem_y = 0;
                            calitem_typemydayname = string.Empty;
                            calitem_desc = string.Empty;
                            calitem_complete = "N";
                            charpos = 0;
                            fieldnum = 0;
                            blnCalItemOutside_CurYear = false;
                            t = string.Empty;

                            if (s.Length > 0)
                            {
                                // The scan stops as soon as the month or year rules the line out,
                                // so the rest of its characters are not read.
                                while (charpos < s.Length && blnCalItemOutside_CurYear == false)
                                {
                                    ch = s.Substring(charpos, 1);
                                    charpos++;
                                    switch (fieldnum)
                                    {
                                        case 0:
                                            if (ch == "/")
                                            {
                                                item_m = t;
                                                // A month field that Int16.Parse cannot read, such
                                                // as a header or note line, throws here. The
                                                // per-line catch then skips just this line.
                                                calitem_m = Int16.Parse(item_m);
                                                // With ReadNextMonthAlso, any of the three months
                                                // passes this stage; otherwise only m does. The
                                                // month is paired with its year later.
                                                if (ReadNextMonthAlso == true)
                                                {
                                                    if (calitem_m == m || calitem_m == m1 || calitem_m == m2) //we read the (current month + 2) because the input textbox might have a new linkedfile from a previous month (loop) that has a different month code.
                                                    {
                                                        //no change needed
                                                    }
                                                    else blnCalItemOutside_CurYear = true;
                                                }
                                                else
                                                {
                                                    if (calitem_m != m) blnCalItemOutside_CurYear = true;
                                                }

                                                // The month has been read, so the scan moves on to
                                                // the day field.
                                                fieldnum = 1;
                                                t = string.Empty;
                                            }
                                            else t = t + ch;
                                            break;

                                        case 1:
                                            if (ch == "/")
                                            {
                                                item_d = t;
                                                // A non-numeric day throws here and the whole line
                                                // is skipped through the per-line catch.
                                                calitem_d = Int16.Parse(item_d);
                                                fieldnum = 2;
                                                t = string.Empty;
                                            }
                                            else t = t + ch;
                                            break;

                                        case 2:
                                            if (ch == " ")
                                            {
                                                item_y = t;
                                                // The first parse checks that the year is numeric
                                                // and gives the value for the two-digit rule. "7"
                                                // becomes "2007". Two digits from 50 to 99 become
                                                // 19xx, so "50" becomes 1950, and 00 to 49 become
                                                // 20xx, so "49" becomes 2049. Three- or four-digit
                                                // years are kept as written.
                                                calitem_y = Int16.Parse(item_y);
                                                if (item_y.Length == 1)
                                                {
                                                    item_y = "200" + item_y;
                                                }
                                                else if (item_y.Length == 2)
                                                {
                                                    if (calitem_y >= 50)
                                                    {
                                                        item_y = "19" + item_y;
                                                    }
                                                    else
                                                    {
                                                        item_y = "20" + item_y;
                                                    }
                                                }
                                                // The year is parsed again from the expanded text
                                                // before it is compared with y, y1 and y2.
                                                calitem_y = Int16.Parse(item_y);
                                                if (ReadNextMonthAlso == true)
                                                {
                                                    if (calitem_y == y || calitem_y == y1 || calitem_y == y2) //we read the (current month + 2) because the input textbox might have a new linkedfile from a previous month (loop) that has a different month code.
                                                    {
                                                        //no change needed
                                                    }
                                                    else blnCalItemOutside_CurYear = true;
                                                }
                                                else
                                                {
                                                    if (calitem_y != y) blnCalItemOutside_CurYear = true;
                                                }
                                                // A line with no space after the year never gets
                                                // here. calitem_y then stays 0, and the pairing
                                                // check below drops the line.
                                                fieldnum = 3;
                                                t = string.Empty;
                                            }
                                            else t = t + ch;
                                            break;

                                        case 3:
                                            if (ch == " ")
                                            {
                                                // The type is the text up to the next space. If that
                                                // space is missing, both type and description stay
                                                // empty but the item is still added.
                                                calitem_typemydayname = t;
                                                fieldnum = 4;
                                                t = string.Empty;
                                            }
                                            else t = t + ch;
                                            break;

                                        case 4:
                                            // Everything after the type, spaces included, goes
                                            // into the description unchanged.
                                            calitem_desc = calitem_desc + ch;
                                            break;

                                        default:
                                            break;
                                    }
                                } //while (charpos < s.Length)

                                if (blnCalItemOutside_CurYear == false)
                                {
                                    // Month and year must pair up. With m 12 and y 2024,
                                    // "1/5/2024" passes the separate month test (1 = m1) and year
                                    // test (2024 = y) but fails here, because January pairs with
                                    // 2025.
                                    if ((calitem_m == m && calitem_y == y) || (calitem_m == m1 && calitem_y == y1) || (calitem_m == m2 && calitem_y == y2))//we read the (current month + 2) because the input textbox might have a new linkedfile from a previous month (loop) that has a different month code.
                                    {
                                    }
                                    else blnCalItemOutside_CurYear = true;
                                }

                                if (blnCalItemOutside_CurYear == false)
                                {
                                    // A description ending in '*' marks the item completed, and
                                    // the asterisk stays in Description.
                                    if (calitem_desc.Length > 0 && calitem_desc.Substring(calitem_desc.Length - 1, 1) == "*") //npmlimitation - *...* for doing on multiple days will not work
                                    {
                                        calitem_complete = "Y";
                                    }

                                    try
                                    {
                                        // When ReadNextMonthAlso is set, this count covers all
                                        // three months, not only the shown one.
                                        calitemcount_month++;

                                        clsDayItem dayitem = new clsDayItem();

                                        dayitem.m = calitem_m;
                                        dayitem.d = calitem_d;
                                        dayitem.y = calitem_y;
                                        dayitem.Type = calitem_typemydayname;
                                        dayitem.Description = calitem_desc;
                                        dayitem.Completed = (calitem_complete == "Y");

                                        TempDayItems.Add(dayitem);
                                    }
                                    catch (Exception uaex)
                                    {
                                        string ua1 = uaex.Message.ToString();
                                    }
                                }
                            } // if (s.Length > 0)
                            // The next line is read at the end of each pass, and the catch below
                            // also reads on. A bad line is therefore skipped, not retried.
                            s = tr_cal.ReadLine();
                        }
                        catch (Exception calrecex)
                        {
                            string calrec1 = calrecex.Message.ToString();
                            s = tr_cal.ReadLine();
                        }
                    }
                    while (s != null);

                    // The reader is closed only after the loop ends normally.
                    tr_cal.Close();

                    #region npm2
                    try
                    {
                        // DayItems is rebuilt as copies: first all incomplete items, then the
                        // completed ones, each group in file order. The lines A*, B, C* come out
                        // as B, A*, C*.
                        DayItems = new System.Collections.Generic.List<clsDayItem>();

                        foreach (clsDayItem di in TempDayItems)
                        {
                            if (di.Completed == false)
                            {
                                clsDayItem di2 = new clsDayItem();

                                di2.m = di.m;
                                di2.d = di.d;
                                di2.y = di.y;
                                di2.Type = di.Type;
                                di2.Description = di.Description;
                                di2.Completed = di.Completed;

                                DayItems.Add(di2);
                            }
                        }

                        foreach (clsDayItem di in TempDayItems)
                        {
                            if (di.Completed == true)
                            {
                                clsDayItem di2 = new clsDayItem();

                                di2.m = di.m;
                                di2.d = di.d;
                                di2.y = di.y;
                                di2.Type = di.Type;
                                di2.Description = di.Description;
                                di2.Completed = di.Completed;

                                DayItems.Add(di2);
                            }
                        }
                    }
                    catch (System.Exception calitemarrayex)
                    {
                        string calitemarray = calitemarrayex.Message.ToString();
                    }
                    #endregion

                    #endregion
                }
                catch (System.Exception calreadex)
                {
                    string calmsgread = calreadex.Message.ToString();
                }

                // Shows the counts gathered by this read.
                ShowStatusInfo();
            }
            catch (System.Exception readex)
            {
                string readmsg = readex.Message.ToString();
            }

            // This call sits after the outer catch, so the label is refreshed even when the body
            // threw. On the normal path ShowStatusInfo has already run once inside the try.
            ShowStatusInfo();
        }
        /// <summary>
        /// Clicking the status label gives the grid focus and passes notepadexe, the cal.txt path
        /// and a window title to clsCommon.OpenFileInWindow. Any error is ignored.
        /// </summary>
        private void lblInfo_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (intMain == 1) pMain1.Focus();
                else pMain2.Focus();
                string FilePath1 = Global.DataPath_Data + @"\cal.txt";
                clsCommon.OpenFileInWindow(notepadexe, FilePath1, @"cal.txt - Notepad");
            }
            catch { }
        }
        /// <summary>
        /// Writes the status label, a red "loading" first, then the counts. When both calitemcount
        /// and calbytes are zero or less, the text stays "loading" but its color is set to green.
        /// </summary>
        private void ShowStatusInfo()
        {
            try
            {
                this.lblInfo.ForeColor = System.Drawing.Color.Red;
                this.lblInfo.Text = "loading";

                if (!(calitemcount <= 0 && calbytes <= 0))
                {
                    // The format strings insert group separators. 1234 lines, 12 items and an
                    // abytes value of 5 show as "1,234 total items   12 this month   5kb", with
                    // separators following the current culture.
                    float abytes = calbytes / 1024;
                    lblInfo.ForeColor = System.Drawing.Color.Green;
                    this.lblInfo.Text = calitemcount.ToString("###,###,##0") + " total items" + "   " + calitemcount_month.ToString("###,##0") + " this month" + "   " + abytes.ToString("###,###,##0") + "kb";
                }

                this.lblInfo.ForeColor = System.Drawing.Color.Green;
                // BringToFront keeps the label above the other controls, and DoEvents paints it
                // right away.
                this.lblInfo.BringToFront();
                Application.DoEvents();
            }
            catch (System.Exception statusex)
            {
                string status_msg = statusex.Message.ToString();
            }
        }
        /// <summary>
        /// True when the file must be read again: its LastWriteTime differs from dtStamp, which
        /// then takes it, or dtStamp is DateTime.MinValue. A missing file counts as changed.
        /// </summary>
        private bool FileChanged(string strFilename, ref DateTime dtStamp)
        {
            DateTime dtWrite = File.Exists(strFilename) ? File.GetLastWriteTime(strFilename) : DateTime.MinValue;
            if (dtWrite == dtStamp && dtStamp != DateTime.MinValue) return false;
            // The stamp is updated here, before the caller reads the file.
            dtStamp = dtWrite;
            return true;
        }

        /// <summary>
        /// The lines of a data file with // lines left out and blank lines as empty strings; no
        /// lines when the file is missing.
        /// </summary>
        private System.Collections.Generic.List<string> ReadDataFile(string strFilename)
        {
            System.Collections.Generic.List<string> strLines = new System.Collections.Generic.List<string>();
            if (File.Exists(strFilename))
            {
                foreach (string strLine in File.ReadAllLines(strFilename))
                {
                    // The comment test runs on the trimmed line, so an indented "//" line is
                    // dropped as well. Whitespace-only lines come back as "", which ReadLinkedData
                    // treats as the end of an entry.
                    if (!strLine.Trim().StartsWith("//")) strLines.Add(strLine.Trim());
                }
            }
            return strLines;
        }

        /// <summary>
        /// Reads "M/D/Y description" lines, as birthdays.txt and anniversaries.txt hold them. A '?'
        /// right after the year marks the date not accurate: "2/29/1980? Sam".
        /// </summary>
        private System.Collections.Generic.List<T> ReadDatedLines<T>(string strFilename) where T : clsBirthday, new()
        {
            // The constraint means each type passed, clsAnniversary included, derives from
            // clsBirthday and can be built with new T().
            System.Collections.Generic.List<T> items = new System.Collections.Generic.List<T>();
            foreach (string strLine in ReadDataFile(strFilename))
            {
                // A line with no space, such as a bare date, is skipped.
                if (strLine.IndexOf(" ") == -1) continue;
                string strDate = strLine.Substring(0, strLine.IndexOf(" "));
                // The '?' is stripped before parsing. A MinValue result from GetLineDate means the
                // date did not parse, and the line is skipped.
                DateTime dt = clsCommon.GetLineDate(strDate.TrimEnd('?'));
                if (dt == DateTime.MinValue) continue;
                T item = new T();
                item.m = dt.Month;
                item.d = dt.Day;
                item.y = dt.Year;
                // The description is whatever follows the date token, trimmed, so "7/4/1990
                // Grandparent" gives "Grandparent". Accurate is judged on the untrimmed token.
                item.Description = strLine.Substring(strDate.Length).Trim();
                item.Accurate = !strDate.EndsWith("?");
                items.Add(item);
            }
            return items;
        }

        /// <summary>
        /// Reparses birthdays.txt only when FileChanged reports a change. Otherwise Birthdays keeps
        /// its list, and a missing file gives an empty list.
        /// </summary>
        private void ReadBirthdays()
        {
            try
            {
                string strFilename = Global.DataPath_Data + @"\birthdays.txt";
                if (FileChanged(strFilename, ref DateTimeStamp_Birthdays))
                    Birthdays = ReadDatedLines<clsBirthday>(strFilename);
            }
            catch (System.Exception ex)
            {
                string s = ex.Message.ToString();
            }
        }

        /// <summary>
        /// Works like ReadBirthdays, for anniversaries.txt into Anniversaries.
        /// </summary>
        private void ReadAnniversaries()
        {
            try
            {
                string strFilename = Global.DataPath_Data + @"\anniversaries.txt";
                if (FileChanged(strFilename, ref DateTimeStamp_Anniversaries))
                    Anniversaries = ReadDatedLines<clsAnniversary>(strFilename);
            }
            catch (System.Exception ex)
            {
                string s = ex.Message.ToString();
            }
        }

        /// <summary>
        /// Reads holidays.txt, one holiday a line, fields separated by commas with the name last:
        /// "1,month,day,name", "2,month,week,weekday,name", "3,after|before,holiday,weekday,name"
        /// and "4,M/D/Y M/D/Y ...,name".
        /// </summary>
        private void ReadHolidays()
        {
            try
            {
                // An unchanged file leaves Holidays as it is.
                string strFilename = Global.DataPath_Data + @"\holidays.txt";
                if (!FileChanged(strFilename, ref DateTimeStamp_Holidays)) return;

                // The list is built locally and assigned only after the loop, so Holidays is
                // swapped whole and never seen half-filled.
                System.Collections.Generic.List<clsHoliday> objHolidays = new System.Collections.Generic.List<clsHoliday>();
                foreach (string strLine in ReadDataFile(strFilename))
                {
                    try
                    {
                        clsHoliday h = new clsHoliday();
                        // The type is the text before the first comma. A line with no comma makes
                        // Substring throw, and the empty catch below skips that line.
                        h.Type = Int32.Parse(strLine.Substring(0, strLine.IndexOf(",")));
                        // The name is the last field, so it may hold commas itself.
                        string[] strFields = strLine.Split(new char[] { ',' }, h.Type == 1 ? 4 : (h.Type == 4 ? 3 : 5));
                        // The split limit keeps commas inside the name. "1,12,25,Christmas Day"
                        // splits into 4 parts. "3,after,Thanksgiving,5,Black Friday" splits into 5
                        // parts with weekday 5. "2,1,3,1,Martin Luther King Jr. Day" means the
                        // weekday 1 of week 3 in month 1.
                        switch (h.Type)
                        {
                            case 1:
                                h.Month = Int32.Parse(strFields[1]);
                                h.Day = Int32.Parse(strFields[2]);
                                break;
                            case 2:
                                h.Month = Int32.Parse(strFields[1]);
                                h.WeekNumber = Int32.Parse(strFields[2]);
                                h.DayOfWeek = Int32.Parse(strFields[3]);
                                break;
                            case 3:
                                // Any word other than after or before drops the line, because
                                // continue inside the switch moves on to the next line.
                                if (strFields[1].Trim().ToLower() == "after") h.AfterHolidayName = strFields[2].Trim();
                                else if (strFields[1].Trim().ToLower() == "before") h.BeforeHolidayName = strFields[2].Trim();
                                else continue;
                                h.DayOfWeek = Int32.Parse(strFields[3]);
                                break;
                            case 4:
                                // The dates in field 1 are separated by spaces, and any that fail
                                // to parse are skipped. "4,4/9/2023 3/31/2024,Easter" stores two
                                // dates.
                                foreach (string strDate in strFields[1].Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                                {
                                    DateTime dt = clsCommon.GetLineDate(strDate);
                                    if (dt == DateTime.MinValue) continue;
                                    clsUserDefinedDate ud = new clsUserDefinedDate();
                                    ud.y = dt.Year;
                                    ud.m = dt.Month;
                                    ud.d = dt.Day;
                                    h.UserDefinedDates.Add(ud);
                                }
                                break;
                            default:
                                // Type numbers other than 1 to 4 are skipped.
                                continue;
                        }
                        // The name is always taken from the last split part, trimmed.
                        h.HolidayName = strFields[strFields.Length - 1].Trim();
                        objHolidays.Add(h);
                    }
                    catch (System.Exception)
                    {
                    }
                }
                Holidays = objHolidays;
            }
            catch (System.Exception ex)
            {
                string s = ex.Message.ToString();
            }
        }

        /// <summary>
        /// Clears Displayed on every holiday so GetHolidayName can report each one again. Holidays
        /// must already be set, because there is no catch here.
        /// </summary>
        private void ResetHolidayDisplayFlags()
        {
            foreach (clsHoliday h in Holidays)
                h.Displayed = false;
        }

        /// <summary>
        /// Reads addressbook.txt. An entry starts with a line "[keyword, keyword, ...]"; a keyword
        /// in double quotes is explicit. The lines after it, up to a blank line or the next entry,
        /// are its data. Keywords are kept in lower case, as GetLinkedData compares them.
        /// </summary>
        private void ReadLinkedData()
        {
            try
            {
                string strFilename = Global.DataPath_Data + @"\addressbook.txt";
                if (!FileChanged(strFilename, ref DateTimeStamp_AddressBook)) return;

                System.Collections.Generic.List<clsLinkedData> objLinkedData = new System.Collections.Generic.List<clsLinkedData>();
                clsLinkedData ld = null;
                foreach (string strLine in ReadDataFile(strFilename))
                {
                    // A line in square brackets starts a new entry, which is added to the list at
                    // once.
                    if (strLine.StartsWith("[") && strLine.EndsWith("]"))
                    {
                        System.Collections.Generic.List<string> strKeyWords = new System.Collections.Generic.List<string>();
                        System.Collections.Generic.List<string> strExplicitKeyWords = new System.Collections.Generic.List<string>();
                        // Keywords are lower-cased and split on commas. "[plumber, "Water
                        // Heater"]" gives KeyWords ["plumber"] and ExplicitKeyWords ["water
                        // heater"].
                        foreach (string strKey in strLine.Substring(1, strLine.Length - 2).ToLower().Split(','))
                        {
                            string k = strKey.Trim();
                            if (k.Length > 2 && k.StartsWith("\"") && k.EndsWith("\""))
                                strExplicitKeyWords.Add(k.Substring(1, k.Length - 2));
                            else if (k != string.Empty)
                                strKeyWords.Add(k);
                        }
                        ld = new clsLinkedData();
                        ld.KeyWords = strKeyWords.ToArray();
                        ld.ExplicitKeyWords = strExplicitKeyWords.ToArray();
                        objLinkedData.Add(ld);
                    }
                    else if (strLine == string.Empty)
                    {
                        // A blank line closes the entry, and data lines after it are dropped until
                        // the next bracket line.
                        ld = null;
                    }
                    else if (ld != null)
                    {
                        // Each data line is appended by copying the array one element longer.
                        string[] strData = ld.LinkedData;
                        Array.Resize(ref strData, strData.Length + 1);
                        strData[strData.Length - 1] = strLine;
                        ld.LinkedData = strData;
                    }
                }
                LinkedData = objLinkedData;
            }
            catch (System.Exception ex)
            {
                string s = ex.Message.ToString();
            }
        }

        /// <summary>
        /// Finds the first holiday whose name matches without regard to case and works out its date
        /// in aiYear. The break stops at that first match, so a later holiday with the same name is
        /// never looked at. Type 3 holidays, names with no match, and failures all return
        /// DateTime.MinValue.
        /// </summary>
        private DateTime GetHolidayDate(string HolidayName, int aiYear)
        {
            try
            {
                HolidayName = HolidayName.ToLower();
                foreach (clsHoliday h in Holidays)
                {
                    if (h.HolidayName.ToLower() == HolidayName)
                    {
                        if (h.Type == 1)
                        {
                            // A fixed date that does not exist in aiYear, such as 2/29 in 2023,
                            // throws, and the catch returns MinValue.
                            return new System.DateTime(aiYear, h.Month, h.Day);
                        }
                        else if (h.Type == 2)
                        {
                            System.DateTime elemdate = System.DateTime.MinValue;
                            int ds = 0;
                            int de = 0;

                            // Week numbers map to day ranges 1-7, 8-14, 15-21 and 22-28. Week 99
                            // means the last seven days, so a 30-day month gives 24-30. Any other
                            // number leaves ds and de at 0, and nothing is found.
                            if (h.WeekNumber == 1)
                            {
                                ds = 1;
                                de = 7;
                            }
                            else if (h.WeekNumber == 2)
                            {
                                ds = 8;
                                de = 14;
                            }
                            else if (h.WeekNumber == 3)
                            {
                                ds = 15;
                                de = 21;
                            }
                            else if (h.WeekNumber == 4)
                            {
                                ds = 22;
                                de = 28;
                            }
                            else if (h.WeekNumber == 99)
                            {
                                de = System.DateTime.DaysInMonth(aiYear, h.Month);
                                ds = de - 6;
                            }

                            if (ds > 0 && de > 0)
                            {
                                // Returns the first day in the range that has the wanted weekday.
                                // Month 1, week 3, weekday 1 in 2024 scans January 15 to 21 and
                                // returns Monday, January 15.
                                for (int d1 = ds; d1 <= de; d1++)
                                {
                                    elemdate = new System.DateTime(aiYear, h.Month, d1);
                                    // DayOfWeek values 0 to 6 stand for Sunday through Saturday,
                                    // and any other value never matches.
                                    if (h.DayOfWeek == 0 && elemdate.DayOfWeek == System.DayOfWeek.Sunday)
                                        return elemdate;
                                    if (h.DayOfWeek == 1 && elemdate.DayOfWeek == System.DayOfWeek.Monday)
                                        return elemdate;
                                    if (h.DayOfWeek == 2 && elemdate.DayOfWeek == System.DayOfWeek.Tuesday)
                                        return elemdate;
                                    if (h.DayOfWeek == 3 && elemdate.DayOfWeek == System.DayOfWeek.Wednesday)
                                        return elemdate;
                                    if (h.DayOfWeek == 4 && elemdate.DayOfWeek == System.DayOfWeek.Thursday)
                                        return elemdate;
                                    if (h.DayOfWeek == 5 && elemdate.DayOfWeek == System.DayOfWeek.Friday)
                                        return elemdate;
                                    if (h.DayOfWeek == 6 && elemdate.DayOfWeek == System.DayOfWeek.Saturday)
                                        return elemdate;
                                }
                            }
                        }
                        else if (h.Type == 4)
                        {
                            // Type 4 returns the first stored date that falls in aiYear.
                            foreach (clsUserDefinedDate ud in h.UserDefinedDates)
                            {
                                if (ud.y == aiYear)
                                {
                                    return new System.DateTime(ud.y, ud.m, ud.d);
                                }
                            }
                        }
                        break;
                    }
                }

                return System.DateTime.MinValue;
            }
            catch (System.Exception holex)
            {
                string holmsg = holex.Message.ToString();
                return System.DateTime.MinValue;
            }
        }
        /// <summary>
        /// Returns the names of the holidays that fall on the given date, joined by "\n", or null.
        /// A holiday of type 1 to 3 is skipped once it is marked Displayed, and it is marked when
        /// it matches, so it is reported at most once until ResetHolidayDisplayFlags runs. Type 4
        /// matches do not set the flag.
        /// </summary>
        private string GetHolidayName(int aiYear, int aiMonth, int aiDay)
        {
            try
            {
                string HolidayNames = string.Empty;
                System.DateTime elemdate = new System.DateTime(aiYear, aiMonth, aiDay);
                int dow = -1;
                int daysthismonth = System.DateTime.DaysInMonth(aiYear, aiMonth);
                // The weekday name is turned into the same 0 (Sunday) to 6 (Saturday) numbers that
                // holidays.txt uses.
                string s = elemdate.DayOfWeek.ToString().ToLower();
                if (s == "sunday") dow = 0;
                else if (s == "monday") dow = 1;
                else if (s == "tuesday") dow = 2;
                else if (s == "wednesday") dow = 3;
                else if (s == "thursday") dow = 4;
                else if (s == "friday") dow = 5;
                else if (s == "saturday") dow = 6;
                else if (s == "sunday") dow = 7;

                // Days 1 to 28 get week numbers 1 to 4, and days 29 to 31 get 0, so they match
                // only through the last-week test.
                int weeknumber = 0;
                if (aiDay >= 1 && aiDay <= 7) weeknumber = 1;
                else if (aiDay >= 8 && aiDay <= 14) weeknumber = 2;
                else if (aiDay >= 15 && aiDay <= 21) weeknumber = 3;
                else if (aiDay >= 22 && aiDay <= 28) weeknumber = 4;

                bool blnIsLastWeek = false;
                // The last week is the final seven days: in a 31-day month, days 25 to 31.
                if (aiDay >= daysthismonth - 6 && aiDay <= daysthismonth)
                {
                    blnIsLastWeek = true;
                }

                foreach (clsHoliday h in Holidays)
                {
                    if (h.Displayed == false)
                    {
                        if (h.Type == 1)
                        {
                            if (h.Day == aiDay)
                            {
                                if (h.Month == aiMonth)
                                {
                                    h.Displayed = true;
                                    HolidayNames = HolidayNames + (HolidayNames.Length == 0 ? string.Empty : "\n") + h.HolidayName;   
                                }
                            }
                        }
                        else if (h.Type == 2)
                        {
                            if (h.Month == aiMonth)
                            {
                                // In May 2024 the last week is May 25 to 31, so "last Monday"
                                // matches only May 27.
                                if (h.WeekNumber == 99) //99==lastweek
                                {
                                    if (blnIsLastWeek == true)
                                    {
                                        if (h.DayOfWeek == dow)
                                        {
                                            h.Displayed = true;
                                            HolidayNames = HolidayNames + (HolidayNames.Length == 0 ? string.Empty : "\n") + h.HolidayName;   
                                        }
                                    }
                                }
                                else if (h.DayOfWeek == dow)
                                {
                                    if (h.WeekNumber == weeknumber)
                                    {
                                        h.Displayed = true;
                                        HolidayNames = HolidayNames + (HolidayNames.Length == 0 ? string.Empty : "\n") + h.HolidayName;   
                                    }
                                }
                            }
                        }
                        else if (h.Type == 3)
                        {
                            // A type 3 holiday needs an anchor name; with both names empty it is
                            // skipped.
                            if (h.AfterHolidayName == string.Empty && h.BeforeHolidayName == string.Empty)
                            { }
                            else
                            {
                                System.DateTime checkdate = System.DateTime.MinValue;
                                // When both names are set, the after name is used.
                                if (h.AfterHolidayName != string.Empty)
                                    checkdate = GetHolidayDate(h.AfterHolidayName, aiYear);
                                else
                                    checkdate = GetHolidayDate(h.BeforeHolidayName, aiYear);

                                // The anchor is resolved for aiYear through GetHolidayDate. An
                                // anchor that does not resolve, a type 3 one included, ends the
                                // check.
                                if (checkdate != System.DateTime.MinValue)
                                {
                                    // Only months within one of the anchor's month are checked,
                                    // wrapping between December and January. An anchor in January
                                    // accepts December, January and February.
                                    bool blnWithin1MonthRange = false;
                                    if (checkdate.Month == 1)
                                    {
                                        if ((aiMonth == 12) || (aiMonth == 1) || (aiMonth == 2))
                                        {
                                            blnWithin1MonthRange = true;
                                        }
                                    }
                                    else if (checkdate.Month == 12)
                                    {
                                        if ((aiMonth == 11) || (aiMonth == 12) || (aiMonth == 1))
                                        {
                                            blnWithin1MonthRange = true;
                                        }
                                    }
                                    else
                                    {
                                        if ((aiMonth >= checkdate.Month - 1) && (aiMonth <= checkdate.Month + 1))
                                        {
                                            blnWithin1MonthRange = true;
                                        }
                                    }

                                    if (blnWithin1MonthRange == true)
                                    {
                                        // Steps one day at a time from the anchor, forward for
                                        // after and backward for before, for up to seven days. It
                                        // stops at the first day with the wanted weekday, which
                                        // counts only if it is the requested date. Thanksgiving on
                                        // Thursday, November 28, 2024 with after and weekday 5
                                        // gives Friday, November 29.
                                        for (int i = 0; i < 7; i++)
                                        {
                                            checkdate = checkdate.AddDays(h.AfterHolidayName != string.Empty ? 1 : -1);

                                            bool blnis_dayofweek2 = false;
                                            if (h.DayOfWeek == 0 && checkdate.DayOfWeek == System.DayOfWeek.Sunday)
                                                blnis_dayofweek2 = true;
                                            else if (h.DayOfWeek == 1 && checkdate.DayOfWeek == System.DayOfWeek.Monday)
                                                blnis_dayofweek2 = true;
                                            else if (h.DayOfWeek == 2 && checkdate.DayOfWeek == System.DayOfWeek.Tuesday)
                                                blnis_dayofweek2 = true;
                                            else if (h.DayOfWeek == 3 && checkdate.DayOfWeek == System.DayOfWeek.Wednesday)
                                                blnis_dayofweek2 = true;
                                            else if (h.DayOfWeek == 4 && checkdate.DayOfWeek == System.DayOfWeek.Thursday)
                                                blnis_dayofweek2 = true;
                                            else if (h.DayOfWeek == 5 && checkdate.DayOfWeek == System.DayOfWeek.Friday)
                                                blnis_dayofweek2 = true;
                                            else if (h.DayOfWeek == 6 && checkdate.DayOfWeek == System.DayOfWeek.Saturday)
                                                blnis_dayofweek2 = true;

                                            if (blnis_dayofweek2 == true)
                                            {
                                                if (checkdate.Month == aiMonth && checkdate.Year == aiYear && checkdate.Day == aiDay)
                                                {
                                                    h.Displayed = true;
                                                    HolidayNames = HolidayNames + (HolidayNames.Length == 0 ? string.Empty : "\n") + h.HolidayName;   
                                                }
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else if (h.Type == 4)
                        {
                            // Each stored date equal to the requested day adds the name.
                            if (h.UserDefinedDates != null)
                            {
                                if (h.UserDefinedDates.Count > 0)
                                {
                                    foreach (clsUserDefinedDate ud in h.UserDefinedDates)
                                    {
                                        if (aiYear == ud.y)
                                        {
                                            if (aiMonth == ud.m)
                                            {
                                                if (aiDay == ud.d)
                                                {
                                                    HolidayNames = HolidayNames + (HolidayNames.Length == 0 ? string.Empty : "\n") + h.HolidayName;   
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // Returns null instead of an empty string when nothing matched.
                if (HolidayNames == string.Empty) return null;
                return HolidayNames;
            }
            catch (System.Exception holex)
            {
                // Any exception gives null, for example an invalid date passed to the DateTime
                // constructor.
                string holmsg = holex.Message.ToString();

                return null;
            }
        }

        /// <summary>
        /// Same as PageDown without Control.
        /// </summary>
        private void btnNextMonth_Click(object sender, System.EventArgs e)
        {
            Goto_NextMonth();
        }
        /// <summary>
        /// Gives the grid focus and passes addressbook.txt to clsCommon.OpenFileInWindow with a
        /// window title, ignoring any error.
        /// </summary>
        private void AddressBook()
        {
            try
            {
                if (intMain == 1) pMain1.Focus();
                else pMain2.Focus();
                string FilePath1 = Global.DataPath_Data + @"\addressbook.txt";
                clsCommon.OpenFileInWindow(notepadexe, FilePath1, @"addressbook.txt - Notepad");   
            }
            catch { }
        }
        private void btnAddressBook_Click(object sender, System.EventArgs e)
        {
            AddressBook();
        }
        private void Todo()
        {
            try
            {
                if (intMain == 1) pMain1.Focus();
                else pMain2.Focus();
                string FilePath1 = Global.DataPath_Data + @"\todo.txt";
                clsCommon.OpenFileInWindow(notepadexe, FilePath1, @"todo.txt - Notepad");   
            }
            catch { }
        }
        /// <summary>
        /// Same pattern for shoppinglist.txt.
        /// </summary>
        private void ShoppingList()
        {
            try
            {
                if (intMain == 1) pMain1.Focus();
                else pMain2.Focus();
                string FilePath1 = Global.DataPath_Data + @"\shoppinglist.txt";
                clsCommon.OpenFileInWindow(notepadexe, FilePath1, @"shoppinglist.txt - Notepad");   
            }
            catch { }
        }
        /// <summary>
        /// Same pattern for holidays.txt.
        /// </summary>
        private void EditHolidays()
        {
            try
            {
                if (intMain == 1) pMain1.Focus();
                else pMain2.Focus();
                string FilePath1 = Global.DataPath_Data + @"\holidays.txt";
                clsCommon.OpenFileInWindow(notepadexe, FilePath1, @"holidays.txt - Notepad");   
            }
            catch { }
        }
        private void mnuHolidays_Click(object sender, System.EventArgs e)
        {
            EditHolidays();
        }
        private void btnTodo_Click(object sender, System.EventArgs e)
        {
            Todo();
        }
        /// <summary>
        /// Refreshes the data with the three-month window, sets up the shared print document and
        /// shows a maximized print preview. After the preview closes, it forces every reader to
        /// re-read and reloads the one-month data.
        /// </summary>
        private void PrintDaySheet()
        {
            try
            {
                Application.DoEvents();

                if (intMain == 1) pMain1.Focus();
                else pMain2.Focus();

                // With true, DayItems holds the current month and the next two while the preview
                // is open.
                ReadData(true);

                // The stamps are still set, so these calls reparse only files changed since their
                // last read.
                ReadBirthdays();
                ReadAnniversaries();
                ReadHolidays();

                // The shared document gets the handler once, however often the sheet is printed.
                objPrintDoc.PrintPage -= new System.Drawing.Printing.PrintPageEventHandler(objPrintDoc_PrintPage);
                objPrintDoc.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(objPrintDoc_PrintPage);
                // Landscape with margins of 25 on every side, in hundredths of an inch as
                // PageSettings uses them.
                objPrintDoc.DefaultPageSettings.Landscape = true;
                objPrintDoc.DefaultPageSettings.Margins.Left = 25;
                objPrintDoc.DefaultPageSettings.Margins.Top = 25;
                objPrintDoc.DefaultPageSettings.Margins.Right = 25;
                objPrintDoc.DefaultPageSettings.Margins.Bottom = 25;

                PrintPreviewDialog ppd = new PrintPreviewDialog();
                ppd.Document = objPrintDoc;
                ppd.WindowState = FormWindowState.Maximized;
                EnablePreviewPrinting(ppd);
                // ShowDialog blocks until the preview closes, and the dialog is then disposed.
                ppd.ShowDialog();
                ppd.Dispose();

                // A real date that is not MinValue differs from any file's write time. FileChanged
                // and the cache test in ReadData therefore both see a change, and every file is
                // read again.
                this.DateTimeStamp_Cal = new DateTime(1800, 1, 1);
                this.DateTimeStamp_AddressBook = new DateTime(1800, 1, 1);
                this.DateTimeStamp_Birthdays = new DateTime(1800, 1, 1);
                this.DateTimeStamp_Anniversaries = new DateTime(1800, 1, 1);
                this.DateTimeStamp_Holidays = new DateTime(1800, 1, 1);

                // With false, DayItems goes back to the shown month alone.
                ReadData(false);

                ReadBirthdays();
                ReadAnniversaries();
                ReadHolidays();
            }
            catch (System.Exception ex)
            {
                string s = ex.Message.ToString();
            }
        }
    }
}
