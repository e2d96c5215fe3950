using System;
using System.Collections;
using System.Drawing;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Drawing.Printing;

namespace cal
{
    public partial class frmCal : Form
    {
        #region Printing

        #region Print Document Event Handlers

        /// <summary>
        /// Draws the whole day sheet on one page. It first collects three lists of pItem entries,
        /// then places them in columns at x 10, 265, 540 and 815, each running from y 10 down to
        /// 790. The day list fills the columns from the left. The shopping and to-do lists go into
        /// an area reserved near the foot of the last column, sized by the to-do option.
        /// HasMorePages is set to false, so nothing continues on a second page.
        /// </summary>
        protected void objPrintDoc_PrintPage(object sender, PrintPageEventArgs ev)
        {
            try
            {
                this.ResetHolidayDisplayFlags();

                // The fonts and brushes are made for this page and disposed at the end. The pItem
                // entries hold references to these fonts, so the fonts must stay alive until all
                // three lists are drawn.
                Font font1 = new Font("Arial", 9);
                Font font2 = new Font("Arial", 9, FontStyle.Bold);
                Font font2b = new Font("Arial", 9, FontStyle.Strikeout);
                Font font3 = new Font("Arial", 9, FontStyle.Bold | FontStyle.Underline);
                Font font4 = new Font("Arial", 9, FontStyle.Italic);

                SolidBrush brushBlack = new SolidBrush(System.Drawing.Color.Black);
                SolidBrush brushGreen = new SolidBrush(System.Drawing.Color.Green);
                Pen mypen = new Pen(brushBlack);

                // itemlist gathers the day headings and their entries, itemlist4 the shopping list
                // and itemlist5 the to-do list; each is drawn in its own pass further down.
                ArrayList itemlist = new ArrayList(200);
                ArrayList itemlist4 = new ArrayList(100);
                ArrayList itemlist5 = new ArrayList(100);
                
                // Width in page units a day-list line may take before it is wrapped; the shopping
                // and to-do passes use 240 instead.
                int nItemWidth = 230;
                
                int RowCnt = this.intPrintTodoList;
				if (RowCnt==48)
					RowCnt = 60;

                // The shopping list starts with a bold, underlined heading entry, followed by one
                // plain entry for each usable line of shoppinglist.txt.
                if (this.blnPrintShoppingList)
                {
                    //
                    // Get the shopping list
                    //
                    pItem objpItem = new pItem();
                    objpItem.pFont = font3;
                    objpItem.Description = "SHOPPING LIST";
                    itemlist4.Add(objpItem);

                    try
                    {
                        // Global.DataPath_Data can be changed by the "data path" option, so the
                        // file is looked up at print time. A missing file leaves only the heading.
                        string strFilename = Global.DataPath_Data + @"\shoppinglist.txt";
                        if (System.IO.File.Exists(strFilename))
                        {
                            System.IO.FileInfo f = new System.IO.FileInfo(strFilename);
                            System.IO.TextReader reader = f.OpenText();
                            Int32 intLineNum = 0;

                            string oneline = reader.ReadLine();
                            while (oneline != null)
                            {
                                try
                                {
                                    intLineNum = intLineNum + 1;
                                    // Reading stops after 10000 lines, whatever the file holds
                                    // beyond that.
                                    if (intLineNum > 10000)
                                        break;

                                    // Only trimmed lines of two or more characters that don't
                                    // start with // become entries. Blank lines, lines of a single
                                    // character and // lines are left out.
                                    if (oneline.Trim() != string.Empty)
                                    {
                                        if (oneline.Trim().Length > 1)
                                            if (oneline.Trim().Substring(0, 2) == "//")
                                            { }
                                            else
                                            {
                                                objpItem = new pItem();
                                                objpItem.pFont = font1;
                                                objpItem.Description = oneline.Trim();
                                                itemlist4.Add(objpItem);
                                            }
                                   }

                                   oneline = reader.ReadLine();
                                }
                                catch
                                { }

                            }

                            reader.Close();
                        }
                    }
                    catch
                    { }
                }

                // The to-do list is read only when RowCnt is above zero. With the option at 0,
                // neither its heading nor its lines are collected.
                if (RowCnt > 0)
                {
                    //
                    // Get the to do list
                    //
                    pItem objpItem = new pItem();
                    objpItem.pFont = font3;
                    objpItem.Description = "TODO";
                    itemlist5.Add(objpItem);

                    try
                    {
                        string strFilename = Global.DataPath_Data + @"\todo.txt";
                        if (System.IO.File.Exists(strFilename))
                        {
                            System.IO.FileInfo f = new System.IO.FileInfo(strFilename);
                            System.IO.TextReader reader = f.OpenText();
                            Int32 intLineNum = 0;

                            string oneline = reader.ReadLine();
                            while (oneline != null)
                            {
                                try
                                {
                                    intLineNum = intLineNum + 1;
                                    if (intLineNum > 10000)
                                        break;

                                    if (oneline.Trim() != string.Empty)
                                    {
                                        if (oneline.Trim().Length > 1)
                                            if (oneline.Trim().Substring(0, 2) == "//")
                                            { }
                                            else
                                            {
                                                objpItem = new pItem();
                                                objpItem.pFont = font1;
                                                objpItem.Description = oneline.Trim();
                                                itemlist5.Add(objpItem);

                                                if (itemlist5.Count >= RowCnt)
                                                    break;
                                            }
                                    }

                                    oneline = reader.ReadLine();
                                }
                                catch
                                { }
                            }

                            reader.Close();
                        }
                    }
                    catch
                    { }
                }

                //
                // Get the days and events
                //
                DateTime d1 = new DateTime(y, m, d);
                // The sheet covers the form's y/m/d date and the 90 days after it, 91 days in all
                // because the loop test is <=. Starting on 1 March, it runs through 30 May.
                DateTime d2 = new DateTime(y, m, d).AddDays(90);
                while (d1.CompareTo(d2) <= 0)
                {
                    // Set when anything is listed for this day; the end of the loop uses it to
                    // decide whether the day keeps its heading.
                    bool blnListEvent = false;

                    #region "Day Heading"

                    // The heading is added before the day's content is known. It is taken out
                    // again at the end of the loop if nothing was listed after it.
                    pItem objpItem2 = new pItem();
                    objpItem2.pFont = font3;
                    // The heading text follows the current culture's long date pattern.
                    objpItem2.Description = d1.ToLongDateString();
                    objpItem2.IsHeading = true;
                    itemlist.Add(objpItem2);

                    #endregion

                    if (this.blnShowHoliday)
                    {
                        //
                        // Get the holiday
                        //
                        String holidayName = this.GetHolidayName(d1.Year, d1.Month, d1.Day);
                        if (holidayName != null)
                        {
                            char separator = '\n';
                            String[] holidays = holidayName.Split(separator);

                            foreach (String aHoliday in holidays)
                            {
                                pItem objpItem = new pItem();
                                objpItem.pFont = font4;
                                objpItem.Description = aHoliday;
                                itemlist.Add(objpItem);
                                blnListEvent = true;
                            }
                        }
                    }

                    // The show birthday option governs both the birthdays and the anniversaries
                    // below.
                    if (this.blnShowBirthday)
                    {
                        //
                        // Get the birthday
                        //
                        if (this.Birthdays != null)
                            foreach (clsBirthday objBirth in this.Birthdays)
                                if (objBirth.d == d1.Day && objBirth.m == d1.Month)
                                {
                                    // The line reads "Description (Born)" in the stored year and
                                    // "Description (#N)" otherwise, where N is the printed date's
                                    // year minus the stored year. An entry not marked Accurate
                                    // gets a question mark. For example, stored 1990 and printed
                                    // on a 2024 date gives "(#34)", or "(#34?)" if not accurate.
                                    string strAge = objBirth.Description;
                                    strAge += @" (";
                                    if (d1.Year == objBirth.y)
                                        strAge += "Born";
                                    else
                                    {
                                        strAge += "#";
                                        strAge += Convert.ToString(d1.Year - objBirth.y);
                                    }

                                    if (!objBirth.Accurate)
                                        strAge += @"?";

                                    strAge += ")";

                                    pItem objpItem = new pItem();
                                    objpItem.pFont = font4;
                                    objpItem.Description = strAge;
                                    itemlist.Add(objpItem);
                                    blnListEvent = true;
                                }

                        //
                        // Get the anniversaries
                        //
                        if (this.Anniversaries != null)
                            foreach (clsAnniversary objAnn in this.Anniversaries)
                                if (objAnn.d == d1.Day && objAnn.m == d1.Month)
                                {
                                    // Built the same way as a birthday line, with "Occurred" in
                                    // the stored year itself; stored 2010 and printed on a 2025
                                    // date gives "(#15)".
                                    string strAge = objAnn.Description;
                                    strAge += @" (";
                                    if (d1.Year == objAnn.y)
                                        strAge += "Occurred";
                                    else
                                    {
                                        strAge += "#";
                                        strAge += Convert.ToString(d1.Year - objAnn.y);
                                    }

                                    if (!objAnn.Accurate)
                                        strAge += @"?";

                                    strAge += ")";

                                    pItem objpItem = new pItem();
                                    objpItem.pFont = font4;
                                    objpItem.Description = strAge;
                                    itemlist.Add(objpItem);
                                    blnListEvent = true;
                                }
                    }

                    //
                    // Get the notes, tasks, phones, appointments
                    //
                    if (this.DayItems != null)
                        foreach (clsDayItem objItem in this.DayItems)
                            if (objItem.d == d1.Day && objItem.m == d1.Month)
                            {
                                //
                                // Is it just a Comment?
                                //
                                if (objItem.Description.Trim().Length > 1 && objItem.Description.Trim().Substring(0, 2) == "//")
                                { }
                                else
                                {
                                    // Day items are matched on day and month only, so an entry
                                    // matches that date in any year the 91 days cover.
                                    // Descriptions starting with // count as comments and were
                                    // skipped just above.
                                    pItem objpItem = new pItem();
                                    objpItem.pFont = font4;
                                    objpItem.Description = objItem.Description;

                                    // A completed item is struck through and listed only when the
                                    // print completed items option is on, and only then does it
                                    // count as content for the day. Open items always print in the
                                    // plain font.
                                    if (objItem.Completed)
                                    {
                                        objpItem.pFont = font2b;
                                        if (this.blnPrintCompletedItems == true)
                                        {
                                            itemlist.Add(objpItem);
                                            blnListEvent = true;
                                        }
                                    }
                                    else
                                    {
                                        objpItem.pFont = font1;
                                        itemlist.Add(objpItem);
                                        blnListEvent = true;
                                    }
                                }
                            }

                    //
                    // List the content for this loop?
                    //
                    if (blnListEvent == true)
                    {
                        // A day with content ends with a single-space spacer entry. A day without
                        // content has its last entry, which is still its own heading, removed
                        // instead.
                        pItem objpItem = new pItem();
                        objpItem.pFont = font1;
                        objpItem.Description = " ";
                        itemlist.Add(objpItem);
                    }
                    else
                        itemlist.Remove(itemlist[itemlist.Count - 1]);

                    d1 = d1.AddDays(1);
                }
                
                // The day list starts at the top of the first column.
                int nIndLeftMargin = 10;
                int nIndTopMargin = 10;
                // This pair marks the foot of the last column. Any line that leaves the position
                // at or below y 790 in a column at x 815 or beyond ends the day list.
                int nIndLeftMargin_LeftCol = 815;
                int nIndTopMargin_LeftCol = 790;
                // The shopping and to-do lists sit in the 815 column, starting at
                // nIndTopMargin_RightCol. 9999 means no area is reserved, which is what any RowCnt
                // other than 12, 24, 36 or 60 leaves, unless the shopping list is printed.
                int nIndLeftMargin_RightCol = 9999;
                int nIndTopMargin_RightCol = 9999;
				
				// More to-do rows reserve more of the last column: 12 starts the list area at y
				// 610, 24 at 420, 36 at 200, and 60 takes the whole column from y 10. A shopping
				// list without to-do rows gets the area of 12.
				if (RowCnt==12 || (RowCnt==0 && this.blnPrintShoppingList))
				{
                    nIndLeftMargin_RightCol = 815;
                    nIndTopMargin_RightCol = 610;
				}

				if (RowCnt==24)
				{
                    nIndLeftMargin_RightCol = 815;
                    nIndTopMargin_RightCol = 420;
				}
				if (RowCnt==36)
				{
                    nIndLeftMargin_RightCol = 815;
                    nIndTopMargin_RightCol = 200;
				}
				if (RowCnt==60)
				{
                    nIndLeftMargin_RightCol = 815;
                    nIndTopMargin_RightCol = 10;
				}
                
                // Day-list pass. Headings advance the position 14 units; other entries are wrapped
                // to nItemWidth and advance by the height of "X" in their own font for each line
                // drawn.
                nItemWidth = 230;
                foreach (pItem objpItem in itemlist)
                {
                    if (objpItem.IsHeading)
                    {
                        ev.Graphics.DrawString(objpItem.Description, objpItem.pFont, brushBlack, nIndLeftMargin, nIndTopMargin, new StringFormat());
                        nIndTopMargin = nIndTopMargin + 14;

                        // Past y 790, the position moves to the top of the next column: 10 to 265,
                        // 265 to 540, 540 to 815, and 815 to 9999, which is off the printed area.
                        // The tests run from the rightmost column down, so one overflow moves the
                        // position by only one column instead of cascading through all of them.
                        if (nIndTopMargin > 790)
                        {
                            if (nIndLeftMargin == 815)
                                nIndLeftMargin = 9999;

                            if (nIndLeftMargin == 540)
                                nIndLeftMargin = 815;

                            if (nIndLeftMargin == 265)
                                nIndLeftMargin = 540;

                            if (nIndLeftMargin == 10)
                                nIndLeftMargin = 265;

                            nIndTopMargin = 10;
                        }

                        // These two tests stop the day list at the foot of the last column, or
                        // once the position is in the last column at or below the top of the
                        // reserved list area. With the reserved area at 9999, the second test
                        // never fires.
                        if (nIndTopMargin >= nIndTopMargin_LeftCol && nIndLeftMargin >= nIndLeftMargin_LeftCol)
                            break;

                        if (nIndTopMargin >= nIndTopMargin_RightCol && nIndLeftMargin >= nIndLeftMargin_RightCol)
                            break;
                    }
                    else
                    {
                        //
                        // Print the data
                        //
                        Int32 intLineIndex = 0;
                        Int32 intLineIndexInc = 10;
                        string strRemainingData = objpItem.Description;
                        string strSubItem = string.Empty;

                        while (intLineIndex <= intLineIndexInc && strRemainingData != null)
                        {
                            strSubItem = string.Empty;
                            if (ev.Graphics.MeasureString(strRemainingData, objpItem.pFont).Width <= nItemWidth)
                            {
                                strSubItem = strRemainingData;
                                strRemainingData = null;
                            }
                            else
                            {
                                // Counting down from the full length finds the longest breakable
                                // prefix first. The full-length prefix already failed the width
                                // test above, which keeps Substring(intCountPosition, 1) inside
                                // the string.
                                Int32 intCountPosition = strRemainingData.Length;
                                while (intCountPosition > 0)
                                {
                                    if (ev.Graphics.MeasureString(strRemainingData.Substring(0, intCountPosition), objpItem.pFont).Width <= nItemWidth)
                                    {
                                        if (strRemainingData.Substring(intCountPosition, 1) == " ")
                                        {
                                            strSubItem = strRemainingData.Substring(0, intCountPosition);
                                            strRemainingData = strRemainingData.Substring(intCountPosition);
                                            break;
                                        }
                                    }

                                    intCountPosition = intCountPosition - 1;
                                }
                            }

                            // When there is no space to break at, text under 40 characters is
                            // drawn whole even if it is wider than the column. Longer text is cut
                            // every 40 characters with a hyphen: 95 characters without spaces give
                            // two lines of 40 plus a hyphen, then 15.
                            if (strSubItem == string.Empty)
                            {
                                if (strRemainingData != null)
                                {
                                    if (strRemainingData.Length < 40)
                                    {
                                        strSubItem = strRemainingData;
                                        strRemainingData = null;
                                    }
                                    else
                                    {
                                        strSubItem = strRemainingData.Substring(0, 40) + "-";
                                        strRemainingData = strRemainingData.Substring(40);
                                    }
                                }
                            }

                            if (strSubItem != string.Empty)
                            {
                                // The single-space spacer is not drawn when it would land at the
                                // top of a column, so no column starts with a blank line.
                                if (nIndTopMargin == 10 && strSubItem == " ")
                                { }
                                else
                                {
                                    ev.Graphics.DrawString(strSubItem, objpItem.pFont, brushBlack, nIndLeftMargin, nIndTopMargin, new StringFormat());
                                    // The line advance is the measured height of "X" in the
                                    // entry's font, truncated to an int.
                                    nIndTopMargin = nIndTopMargin + (int)ev.Graphics.MeasureString("X", objpItem.pFont).Height;

                                    if (nIndTopMargin > 790)
                                    {
                                        if (nIndLeftMargin == 815)
                                            nIndLeftMargin = 9999;

                                        if (nIndLeftMargin == 540)
                                            nIndLeftMargin = 815;

                                        if (nIndLeftMargin == 265)
                                            nIndLeftMargin = 540;

                                        if (nIndLeftMargin == 10)
                                            nIndLeftMargin = 265;

                                        nIndTopMargin = 10;
                                    }

                                    if (nIndTopMargin >= nIndTopMargin_LeftCol && nIndLeftMargin >= nIndLeftMargin_LeftCol)
                                        break;

                                    if (nIndTopMargin >= nIndTopMargin_RightCol && nIndLeftMargin >= nIndLeftMargin_RightCol)
                                        break;
                                }
                            }
                        }

                        // The stop tests are repeated after the wrap loop, so that a break inside
                        // it also leaves the foreach.
                        if (nIndTopMargin >= nIndTopMargin_LeftCol && nIndLeftMargin >= nIndLeftMargin_LeftCol)
                            break;

                        if (nIndTopMargin >= nIndTopMargin_RightCol && nIndLeftMargin >= nIndLeftMargin_RightCol)
                            break;
                    }
                }

                // When the reserved area does not start at the top of the column, it is moved down
                // 20 units if the day list ended less than 14 units above it. For example, a
                // reserved top of 610 with the day list ending at y 600 becomes 630. The test
                // compares y values only.
                if (nIndTopMargin_RightCol != 10)
				{
					if (nIndTopMargin_RightCol - nIndTopMargin >= 14)	//Space is Available?
					{
					}
					else
                                            nIndTopMargin_RightCol = nIndTopMargin_RightCol + 20;
				}
 
                if(this.blnPrintShoppingList)
                {
					// The shopping list is drawn only if the day list has not moved past the last
					// column to x 9999. It starts at the reserved area, 240 units wide, and wraps
					// the same way as the day list.
					if (nIndLeftMargin < 9999)
					{ 
						nIndLeftMargin = nIndLeftMargin_RightCol;
						nIndTopMargin = nIndTopMargin_RightCol;
						nItemWidth = 240;
                        foreach (pItem objpItem in itemlist4)
                        {
                            Int32 intLineIndex = 0;
                            Int32 intLineIndexInc = 10;
                            string strRemainingData = objpItem.Description;
                            string strSubItem = string.Empty;

                            while (intLineIndex <= intLineIndexInc && strRemainingData != null)
                            {
                                strSubItem = string.Empty;
                                if (ev.Graphics.MeasureString(strRemainingData, objpItem.pFont).Width <= nItemWidth)
                                {
                                    strSubItem = strRemainingData;
                                    strRemainingData = null;
                                }
                                else
                                {
                                    Int32 intCountPosition = strRemainingData.Length;
                                    while (intCountPosition > 0)
                                    {
                                        if (ev.Graphics.MeasureString(strRemainingData.Substring(0, intCountPosition), objpItem.pFont).Width <= nItemWidth)
                                        {
                                            if (strRemainingData.Substring(intCountPosition, 1) == " ")
                                            {
                                                strSubItem = strRemainingData.Substring(0, intCountPosition);
                                                strRemainingData = strRemainingData.Substring(intCountPosition);
                                                break;
                                            }
                                        }

                                        intCountPosition = intCountPosition - 1;
                                    }
                                }

                                if (strSubItem == string.Empty)
                                {
                                    if (strRemainingData != null)
                                    {
                                        if (strRemainingData.Length < 40)
                                        {
                                            strSubItem = strRemainingData;
                                            strRemainingData = null;
                                        }
                                        else
                                        {
                                            strSubItem = strRemainingData.Substring(0, 40) + "-";
                                            strRemainingData = strRemainingData.Substring(40);
                                        }
                                    }
                                }

                                if (strSubItem != string.Empty)
                                {
                                    ev.Graphics.DrawString(strSubItem, objpItem.pFont, brushBlack, nIndLeftMargin, nIndTopMargin, new StringFormat());
                                    nIndTopMargin = nIndTopMargin + (int)ev.Graphics.MeasureString("X", objpItem.pFont).Height;

                                    // Same one-column step past y 790 as in the day-list pass.
                                    if (nIndTopMargin > 790)
                                    {
                                        if (nIndLeftMargin == 815)
                                            nIndLeftMargin = 9999;

                                        if (nIndLeftMargin == 540)
                                            nIndLeftMargin = 815;

                                        if (nIndLeftMargin == 265)
                                            nIndLeftMargin = 540;

                                        if (nIndLeftMargin == 10)
                                            nIndLeftMargin = 265;

                                        nIndTopMargin = 10;
                                    }

                                    // Only the foot-of-last-column test applies here. The
                                    // reserved-area test would be true right after the first line,
                                    // since the list starts at that very position.
                                    if (nIndTopMargin >= nIndTopMargin_LeftCol && nIndLeftMargin >= nIndLeftMargin_LeftCol)
                                        break;
                                }
                            }
                        }
                    }

                    // The to-do list follows 14 units below where the shopping list ended, in
                    // whatever column that was.
                    nIndLeftMargin_RightCol = nIndLeftMargin;
                    nIndTopMargin_RightCol = nIndTopMargin + 14;
                }
                
                // To-do pass, using the same placement rule. It starts at the reserved area, or
                // after the shopping list when one was printed, and is skipped once the position
                // is past the last column.
                if (nIndLeftMargin < 9999)
                {
                    nIndLeftMargin = nIndLeftMargin_RightCol;
                    nIndTopMargin = nIndTopMargin_RightCol;
					nItemWidth=240;
                    foreach (pItem objpItem in itemlist5)
                    {
                        Int32 intLineIndex = 0;
                        Int32 intLineIndexInc = 10;
                        string strRemainingData = objpItem.Description;
                        string strSubItem = string.Empty;

                        while (intLineIndex <= intLineIndexInc && strRemainingData != null)
                        {
                            strSubItem = string.Empty;
                            if (ev.Graphics.MeasureString(strRemainingData, objpItem.pFont).Width <= nItemWidth)
                            {
                                strSubItem = strRemainingData;
                                strRemainingData = null;
                            }
                            else
                            {
                                Int32 intCountPosition = strRemainingData.Length;
                                while (intCountPosition > 0)
                                {
                                    if (ev.Graphics.MeasureString(strRemainingData.Substring(0, intCountPosition), objpItem.pFont).Width <= nItemWidth)
                                    {
                                        if (strRemainingData.Substring(intCountPosition, 1) == " ")
                                        {
                                            strSubItem = strRemainingData.Substring(0, intCountPosition);
                                            strRemainingData = strRemainingData.Substring(intCountPosition);
                                            break;
                                        }
                                    }

                                    intCountPosition = intCountPosition - 1;
                                }
                            }

                            if (strSubItem == string.Empty)
                            {
                                if (strRemainingData != null)
                                {
                                    if (strRemainingData.Length < 40)
                                    {
                                        strSubItem = strRemainingData;
                                        strRemainingData = null;
                                    }
                                    else
                                    {
                                        strSubItem = strRemainingData.Substring(0, 40) + "-";
                                        strRemainingData = strRemainingData.Substring(40);
                                    }
                                }
                            }

                            if (strSubItem != string.Empty)
                            {
                                ev.Graphics.DrawString(strSubItem, objpItem.pFont, brushBlack, nIndLeftMargin, nIndTopMargin, new StringFormat());
                                nIndTopMargin = nIndTopMargin + (int)ev.Graphics.MeasureString("X", objpItem.pFont).Height;

                                if (nIndTopMargin > 790)
                                {
                                    if (nIndLeftMargin == 815)
                                        nIndLeftMargin = 9999;

                                    if (nIndLeftMargin == 540)
                                        nIndLeftMargin = 815;

                                    if (nIndLeftMargin == 265)
                                        nIndLeftMargin = 540;

                                    if (nIndLeftMargin == 10)
                                        nIndLeftMargin = 265;

                                    nIndTopMargin = 10;
                                }

                                if (nIndTopMargin >= nIndTopMargin_LeftCol && nIndLeftMargin >= nIndLeftMargin_LeftCol)
                                    break;
                            }
                        }
                    }
                }
                
                //
                // Completed
                //
                ev.HasMorePages = false;
                brushBlack.Dispose();
                brushGreen.Dispose();
                mypen.Dispose();
                font1.Dispose();
                font2.Dispose();
                font2b.Dispose();
                font3.Dispose();
                font4.Dispose();
            }
            catch (Exception ex)
            {
                // A failure anywhere on the page is shown with its exception text in a message box
                // instead of leaving the print event.
                String strException = ex.Message.ToString();
                MessageBox.Show("Cannot print the day sheet. " + strException, "Error");
            }
        }

        #endregion

        /// <summary>
        /// The toolbar button and the menu item both print the day sheet through PrintDaySheet.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            this.PrintDaySheet();
        }

        private void mnuPrintDaySheet_Click(object sender, EventArgs e)
        {
            this.PrintDaySheet();
        }

        /// <summary>
        /// Previews the displayed month, as PrintDaySheet previews the day sheet; printing is
        /// started from the preview window.
        /// </summary>
        private void PrintCalendar()
        {
            try
            {
                // Focus goes back to whichever of the two main panels intMain marks as shown,
                // before the modal preview opens.
                if (intMain == 1) pMain1.Focus();
                else pMain2.Focus();

                // A new document is made for each preview, landscape with margins of 25 hundredths
                // of an inch on every side, and drawn by objPrintCalendar_PrintPageCalendar. It is
                // disposed once the preview window closes.
                PrintDocument objPrintCalendar = new PrintDocument();
                objPrintCalendar.PrintPage += new PrintPageEventHandler(objPrintCalendar_PrintPageCalendar);
                objPrintCalendar.DefaultPageSettings.Landscape = true;
                objPrintCalendar.DefaultPageSettings.Margins.Left = 25;
                objPrintCalendar.DefaultPageSettings.Margins.Top = 25;
                objPrintCalendar.DefaultPageSettings.Margins.Right = 25;
                objPrintCalendar.DefaultPageSettings.Margins.Bottom = 25;

                printPreviewDialog1.Document = objPrintCalendar;
                printPreviewDialog1.WindowState = FormWindowState.Maximized;
                // The button is hooked before ShowDialog, so the Mono Print button already works
                // in this preview.
                this.EnablePreviewPrinting(printPreviewDialog1);
                printPreviewDialog1.ShowDialog();
                objPrintCalendar.Dispose();
            }
            catch (Exception ex)
            {
                // Errors here are dropped without any message, unlike the day sheet.
                String strException = ex.Message.ToString();
            }
        }

        /// <summary>
        /// Mono's preview dialog, whose toolbar is a ToolBar, leaves its Print button (tag 0)
        /// without action; there the button prints the previewed document. The preview dialog
        /// of .NET has no ToolBar and prints by itself.
        /// </summary>
        private void EnablePreviewPrinting(PrintPreviewDialog ppd)
        {
            foreach (Control c in ppd.Controls)
            {
                // The Tag marks a toolbar that is already hooked. printPreviewDialog1 is reused
                // for every preview, and without the mark each call would add one more handler,
                // printing once more per click.
                if (c is ToolBar && c.Tag == null)
                {
                    c.Tag = "print";
                    ((ToolBar)c).ButtonClick += delegate(object sender, ToolBarButtonClickEventArgs e)
                    {
                        if (e.Button.Tag is int && (int)e.Button.Tag == 0)
                        {
                            // StandardPrintController prints without the status dialog that the
                            // default controller shows.
                            ppd.Document.PrintController = new StandardPrintController();
                            ppd.Document.Print();
                        }
                    };
                }
            }
        }

        private void mnuPrintCalendar_Click(object sender, EventArgs e)
        {
            this.PrintCalendar();
        }

        #endregion

        #region Exit

        private void mnuExit_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        #endregion

        #region Find

        /// <summary>
        /// Opens the find dialog at 60% of this form's size, but never below the dialog's
        /// MinimumSize: a 1000 by 700 form gives 600 by 420. Errors anywhere in the method are
        /// ignored.
        /// </summary>
        private void Find()
        {
            try
            {
                // The find dialog gets the editor path from the notepad.exe option every time it
                // opens, since LoadOptions may have changed it.
                this.objFrmFind.notepadexe = this.notepadexe;

                int frmFindWidth = (int)(0.6 * this.Width);
                int frmFindHeight = (int)(0.6 * this.Height);

                if (frmFindHeight < this.objFrmFind.MinimumSize.Height)
                    frmFindHeight = this.objFrmFind.MinimumSize.Height;

                if (frmFindWidth < this.objFrmFind.MinimumSize.Width)
                    frmFindWidth = this.objFrmFind.MinimumSize.Width;

                this.objFrmFind.Width = frmFindWidth;
                this.objFrmFind.Height = frmFindHeight;

                this.objFrmFind.ShowDialog();

                // Only hits in cal.txt, compared in lower case, with month, day and year all set
                // move the calendar. Hits in other files, or with any zero part, leave it as it
                // is.
                if (this.objFrmFind.SelectedFilename != string.Empty)
                    if (this.objFrmFind.SelectedFilename.ToLower() == "cal.txt")
                        if (this.objFrmFind.SelectedM != 0 &&
                            this.objFrmFind.SelectedD != 0 &&
                            this.objFrmFind.SelectedY != 0)
                        {
                            try
                            {
                                // The selection is cleared before DrawCal, then
                                // SwitchCurrentDayCell marks the found day. An invalid date throws
                                // in the DateTime constructor and is ignored by the inner catch.
                                this.m_selected = 0;
                                this.d_selected = 0;
                                this.y_selected = 0;

                                this.DrawCal(new DateTime(this.objFrmFind.SelectedY,
                                    this.objFrmFind.SelectedM, this.objFrmFind.SelectedD));
                                this.SwitchCurrentDayCell(this.objFrmFind.SelectedD);
                            }
                            catch
                            { }
                        }

                // Focus returns to the main panel in use after the dialog, whether or not the
                // calendar moved.
                if (this.intMain == 1)
                    this.pMain1.Focus();
                else
                    this.pMain2.Focus();
            }
            catch (Exception objE)
            {
                string str;
                str = objE.Message.ToString();
            }

            return;
        }

        private void mnuFind_Click(object sender, EventArgs e)
        {
            this.Find();
        }

        #endregion

        #region Goto

        private void mnuGotoPreviousYear_Click(object sender, EventArgs e)
        {
            this.Goto_PreviousYear();
        }

        private void mnuGotoPreviousMonth_Click(object sender, EventArgs e)
        {
            this.Goto_PreviousMonth();
        }

        private void mnuToday_Click(object sender, EventArgs e)
        {
            this.Goto_Today();
        }

        private void mnuNextMonth_Click(object sender, EventArgs e)
        {
            this.Goto_NextMonth();
        }

        private void mnuNextYear_Click(object sender, EventArgs e)
        {
            this.Goto_NextYear();
        }

        /// <summary>
        /// Asks for a month and year as M/YYYY and shows that month, the day kept where the month
        /// allows, as Goto_NextMonth does. Input that is no month of minYear to maxYear is refused
        /// with a message; Cancel does nothing.
        /// </summary>
        private void mnuGotoMonthYear_Click_1(object sender, EventArgs e)
        {
            try
            {
                // The box opens with the shown month, for example 3/2024. InputBox gives an empty
                // string on Cancel, just as for an empty entry, so both cases return here.
                string strInput = Microsoft.VisualBasic.Interaction.InputBox("Month and year (M/YYYY):", "Goto Month/Year",
                    this.m.ToString() + "/" + this.y.ToString(), -1, -1).Trim();
                if (strInput == string.Empty)
                    return;

                string[] strParts = strInput.Split('/');
                int intMonth = 0;
                int intYear = 0;
                // Only two integers around one slash are accepted: "3/2024" passes, while
                // "3-2024", "3/2024/1" and "13/2024" are refused. Spaces around a part are
                // accepted, since Int32.TryParse allows leading and trailing white space.
                if (strParts.Length != 2 || !Int32.TryParse(strParts[0], out intMonth) || !Int32.TryParse(strParts[1], out intYear) ||
                    intMonth < 1 || intMonth > 12 || intYear < this.minYear || intYear > this.maxYear)
                {
                    MessageBox.Show("'" + strInput + "' is no month. Enter it as M/YYYY, with a year from " + this.minYear.ToString() + " to " + this.maxYear.ToString() + ".", "Goto Month/Year");
                    return;
                }

                // The current day is clamped to the target month, and this.d keeps the clamped
                // value: day 31 going to 2/2023 becomes 28.
                if (DateTime.DaysInMonth(intYear, intMonth) < this.d) this.d = DateTime.DaysInMonth(intYear, intMonth);
                this.DrawCal(new DateTime(intYear, intMonth, this.d));
            }
            catch (Exception objE)
            {
                string str;
                str = objE.Message.ToString();
            }
        }

        #endregion

        #region About

        private void mnuAbout_Click(object sender, System.EventArgs e)
        {
            // The about form is shown modally and disposed once it is closed; any error is
            // ignored.
            try
            {
                frmAbout objFrmAbout = new frmAbout();
                objFrmAbout.ShowDialog();
                objFrmAbout.Dispose();
            }
            catch (Exception objE)
            {
                string str;
                str = objE.Message.ToString();
            }

        }

        #endregion

        #region Anniversaries

        private void EditAnniversaries()
        {
            try
            {
                // Focus goes to the shown main panel first. Then anniversaries.txt in the data
                // folder is handed to OpenFileInWindow with the editor from the notepad.exe option
                // and a window title. Errors are ignored.
                if (this.intMain == 1)
                    this.pMain1.Focus();
                else
                    this.pMain2.Focus();

                string strFilename = Global.DataPath_Data + @"\anniversaries.txt";
                clsCommon.OpenFileInWindow(this.notepadexe, strFilename, "anniversaries.txt - Notepad");
            }
            catch
            { }
        }

        private void mnuAnniversaries_Click(object sender, System.EventArgs e)
        {
            EditAnniversaries();
        }

        #endregion

        #region Birthdays

        private void EditBirthdays()
        {
            try
            {
                // Same steps as EditAnniversaries, but for birthdays.txt.
                if (this.intMain == 1)
                    this.pMain1.Focus();
                else
                    this.pMain2.Focus();

                string strFilename = Global.DataPath_Data + @"\birthdays.txt";
                clsCommon.OpenFileInWindow(this.notepadexe, strFilename, "birthdays.txt - Notepad");
            }
            catch
            { }

        }

        #endregion

        #region Readme

        private void mnuReadme_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The readme form is shown modally and disposed once it is closed; any error is
                // dropped.
                frmReadme objFrmReadme = new frmReadme();
                objFrmReadme.ShowDialog();
                objFrmReadme.Dispose();
            }
            catch (Exception objE)
            {
                string str;
                str = objE.Message.ToString();
            }

        }

        #endregion

        #region Options

        /// <summary>
        /// Reads options.txt from Global.DataPath_Options: "Key = Value" lines as
        /// frmOptions.btnOK_Click writes them. A missing key keeps its current value.
        /// </summary>
        private void LoadOptions()
        {
            try
            {
                // Each line is split at its first '='. A line without one, or starting with it, is
                // skipped. The key is trimmed and lower-cased, so "Show Birthday = Yes" sets
                // blnShowBirthday, and an unknown key changes nothing.
                foreach (string strLine in this.ReadDataFile(Global.DataPath_Options + "\\options.txt"))
                {
                    try
                    {
                        int intEquals = strLine.IndexOf("=");
                        if (intEquals < 1) continue;
                        string strValue = strLine.Substring(intEquals + 1).Trim();
                        // A flag is on only for "yes" in any letter case. Any other value, "true"
                        // included, turns it off.
                        bool blnYes = (strValue.ToLower() == "yes");
                        switch (strLine.Substring(0, intEquals).Trim().ToLower())
                        {
                            case "show birthday": this.blnShowBirthday = blnYes; break;
                            case "show holiday": this.blnShowHoliday = blnYes; break;
                            case "show journal": this.blnShowJournal = blnYes; break;
                            case "print background": this.blnPrintBackground = blnYes; break;
                            // Each color is read as one integer ARGB value for Color.FromArgb. A
                            // value that is not an integer throws, and the inner catch skips just
                            // that line while the rest of the file still loads.
                            case "color (birthday text)": this.colorBDAYfg = Color.FromArgb(Int32.Parse(strValue)); break;
                            case "color (complete text)": this.colorCOMPLETEDfg = Color.FromArgb(Int32.Parse(strValue)); break;
                            case "color (day text)": this.colorDAYfg = Color.FromArgb(Int32.Parse(strValue)); break;
                            case "color (day background)": this.colorDAYbg = Color.FromArgb(Int32.Parse(strValue)); break;
                            case "color (day number text)": this.colorDAYMARKERfg = Color.FromArgb(Int32.Parse(strValue)); break;
                            case "color (day number background)": this.colorDAYMARKERbg = Color.FromArgb(Int32.Parse(strValue)); break;
                            case "color (day of week text)": this.colorDOWfg = Color.FromArgb(Int32.Parse(strValue)); break;
                            case "color (day of week background)": this.colorDOWbg = Color.FromArgb(Int32.Parse(strValue)); break;
                            case "color (fill background)": this.colorFILLbg = Color.FromArgb(Int32.Parse(strValue)); break;
                            case "color (holiday text)": this.colorHOLIDAYfg = Color.FromArgb(Int32.Parse(strValue)); break;
                            case "color (selected day background)": this.colorSELECTEDDAYbg = Color.FromArgb(Int32.Parse(strValue)); break;
                            case "notepad.exe": this.notepadexe = strValue; break;
                            case "background image path": this.BackgroundImagePath = strValue; break;
                            case "background image filename": this.BackgroundImageFileName = strValue; break;
                            case "background image display mode": this.BackgroundImageDisplayMode = strValue; break;
                            // An empty data path keeps the current one.
                            case "data path": if (strValue != string.Empty) Global.DataPath_Data = strValue; break;
                            case "print completed items": this.blnPrintCompletedItems = blnYes; break;
                            case "print more": this.blnPrintMore = blnYes; break;
                            // Feeds RowCnt in the day sheet. 12, 24, 36, and 48 or 60 reserve
                            // space for the to-do list, while 0 leaves the list out. A value that
                            // is not an integer skips the line.
                            case "print todo list": this.intPrintTodoList = Int32.Parse(strValue); break;
                            case "print shopping list": this.blnPrintShoppingList = blnYes; break;
                            case "license": this.LicenseNumber = strValue; break;
                        }
                    }
                    catch
                    { }
                }
            }
            catch (Exception objE)
            {
                string str;
                str = objE.Message.ToString();
            }
        }

        private void mnuOptions_Click(object sender, EventArgs e)
        {
            try
            {
                frmOptions objFrmOptions = new frmOptions();
                objFrmOptions.objFrmCal = this;
                // The options form gets this form through objFrmCal before BuildControls and
                // ShowDialog run.
                objFrmOptions.BuildControls();
                objFrmOptions.ShowDialog();

                // Runs after the dialog closes whether or not anything changed. Options and the
                // data folder (its files and the watcher) are reloaded, then everything F5 reads is
                // read again and the calendar redrawn with its background at the current date.
                this.LoadOptions();
                clsCommon.CreateRequiredPathsAndFiles(Global.DataPath_Options, Global.DataPath_Data);
                this.fileSystemWatcher1.Path = Global.DataPath_Data;
                this.mnuRefresh_Click(sender, e);
            }
            catch (Exception objE)
            {
                string str;
                str = objE.Message.ToString();
            }
        }

        #endregion

        #region TO-DO List

        private void mnuTodoList_Click_1(object sender, System.EventArgs e)
        {
            this.Todo();
        }

        #endregion

        #region Address Book

        private void mnuAddressBook_Click_1(object sender, System.EventArgs e)
        {
            this.AddressBook();
        }

        #endregion

        #region Birthdays

        private void mnuBirthdays_Click_1(object sender, System.EventArgs e)
        {
            EditBirthdays();
        }

        #endregion

        #region Item Menu

        private void mnuItemDelete_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The context menu was opened on an item label, and the label's parent is the day
                // panel.
                Label objItem = (Label)mnuItem.SourceControl;
                DoubleBufferPanel objPanel = (DoubleBufferPanel)mnuItem.SourceControl.Parent;

                // Labels store a literal "&" as "&&", so the prompt shows the text with single
                // ampersands. Only Yes goes on; No and Cancel leave the item untouched.
                if (MessageBox.Show("Delete '" + objItem.Text.Replace("&&", "&").Trim() + "'?",
                             "Question", MessageBoxButtons.YesNoCancel)
                      != DialogResult.Yes)
                {
                    return;
                }

                Int32 intYear = 0;
                Int32 intMonth = 0;
                Int32 intDay = 0;
                // The panel Name carries the date after one leading character, as yyyyMMdd in
                // characters 1 to 8. A name of one character followed by 20240315 gives 2024, 3
                // and 15.
                intYear = Convert.ToInt16(objPanel.Name.Substring(1, 4));
                intMonth = Convert.ToInt16(objPanel.Name.Substring(5, 2));
                intDay = Convert.ToInt16(objPanel.Name.Substring(7, 2));
                
                this.SaveSingleItem(intYear, intMonth, intDay, objItem.Text, "delete", -1, -1, -1);
                this.ResetHolidayDisplayFlags();
                // The month is read back from the saved file before the redraw, so the panel shows
                // what was stored.
                this.ReadData(false);

                // Birthdays, anniversaries and holidays are read here only while this flag is
                // still set; clearing it afterwards stops the read from repeating.
                if (this.NeverReadBirthdaysOrAnniversaries)
                {
                    this.ReadBirthdays();
                    this.ReadAnniversaries();
                    this.ReadHolidays();
                    this.NeverReadBirthdaysOrAnniversaries = false;
                }

                this.RedrawDay(intMonth, intDay, intYear);

                // ReadData has recounted the items and bytes of the saved file.
                this.ShowStatusInfo();
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Saves the action on an item of the day panel (see SaveSingleItem), then reads the
        /// month again and redraws the day.
        /// </summary>
        private void SaveItemOfDay(DoubleBufferPanel objPanel, string strText, string strAction)
        {
            // Same date parsing as delete. A Name too short or not numeric throws, and the calling
            // handler's catch drops the action.
            Int32 intYear = Convert.ToInt16(objPanel.Name.Substring(1, 4));
            Int32 intMonth = Convert.ToInt16(objPanel.Name.Substring(5, 2));
            Int32 intDay = Convert.ToInt16(objPanel.Name.Substring(7, 2));
            this.SaveSingleItem(intYear, intMonth, intDay, strText, strAction, -1, -1, -1);
            this.ResetHolidayDisplayFlags();
            this.ReadData(false);
            this.RedrawDay(intMonth, intDay, intYear);
        }

        private void mnuItemCut_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Cut copies the label text first, then deletes the item without asking, unlike
                // delete.
                Label objItem = (Label)mnuItem.SourceControl;
                this.mnuItemCopy_Click(sender, e);
                this.SaveItemOfDay((DoubleBufferPanel)objItem.Parent, objItem.Text, "delete");
            }
            catch (Exception)
            { }
        }

        private void mnuItemCopy_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Kept as the label shows it; SaveSingleItem undoes the doubled "&".
                this.strCopiedItem = ((Label)mnuItem.SourceControl).Text;
                // Both paste items become usable once something has been copied. strCopiedItem
                // keeps the text until the next copy or cut.
                this.mnuItemPaste.Enabled = true;
                this.mnuPanelPaste.Enabled = true;
            }
            catch (Exception)
            { }
        }

        private void mnuItemPaste_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Pasting from the item menu goes into the day panel that holds the clicked label;
                // mnuPanelPaste_Click uses the clicked panel directly.
                this.SaveItemOfDay((DoubleBufferPanel)mnuItem.SourceControl.Parent, this.strCopiedItem, "paste");
            }
            catch (Exception)
            { }
        }

        private void mnuPanelPaste_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.SaveItemOfDay((DoubleBufferPanel)mnuPanel.SourceControl, this.strCopiedItem, "paste");
            }
            catch (Exception)
            { }
        }

        private void mnuLinkedData_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The lines are joined with CRLF, as pic_Click copies them.
                string[] strA = GetLinkedData(((Label)mnuItem.SourceControl).Text.Replace("&&", "&"));
                // Nothing is placed on the clipboard when GetLinkedData returns null.
                if (strA != null)
                    Clipboard.SetText(String.Join("\r\n", strA));
            }
            catch (Exception)
            { }
        }

        private void mnuItemHilight_Click(object sender, System.EventArgs e)
        {
            try
            {
                Label objItem = (Label)mnuItem.SourceControl;
                // The highlight action is saved and the day redrawn through SaveItemOfDay.
                this.SaveItemOfDay((DoubleBufferPanel)objItem.Parent, objItem.Text, "hilight");
            }
            catch (Exception)
            { }
        }

        private void mnuItemComplete_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Complete is saved without asking first, unlike delete.
                Label objItem = (Label)mnuItem.SourceControl;
                DoubleBufferPanel objPanel = (DoubleBufferPanel)mnuItem.SourceControl.Parent;

                Int32 intYear = 0;
                Int32 intMonth = 0;
                Int32 intDay = 0;
                intYear = Convert.ToInt16(objPanel.Name.Substring(1, 4));
                intMonth = Convert.ToInt16(objPanel.Name.Substring(5, 2));
                intDay = Convert.ToInt16(objPanel.Name.Substring(7, 2));
                // Same save, reread and redraw as delete.
                this.SaveSingleItem(intYear, intMonth, intDay, objItem.Text, "complete", -1, -1, -1);
                this.ResetHolidayDisplayFlags();
                this.ReadData(false);

                if (this.NeverReadBirthdaysOrAnniversaries)
                {
                    this.ReadBirthdays();
                    this.ReadAnniversaries();
                    this.ReadHolidays();
                    this.NeverReadBirthdaysOrAnniversaries = false;
                }

                this.RedrawDay(intMonth, intDay, intYear);
            }
            catch (Exception)
            { }
        }

        #endregion

    }
}
