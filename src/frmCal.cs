/*
 * Draws one month as a grid of day cells on two stacked surfaces, pMain1 and pMain2, and picks and
 * loads the background image behind them. DrawCal rebuilds the hidden surface cell by cell, then
 * brings it to the front and flips intMain, so the visible month is replaced in one step;
 * RedrawDay later rebuilds a single day cell on the surface on top. Every control and tooltip made
 * for a surface is tracked in that surface's control heap, and the whole set is disposed before
 * the surface is rebuilt. Each day cell gets a day-number label, a journal icon, then holiday,
 * birthday, anniversary and item lines, in that order. CalculateBackgroundImage chooses an image
 * from the list InitializeImageFiles builds, and DrawBackground loads it only while
 * blnNeedRedrawBackground is set. The blnDrawingCalendar flag keeps the two drawing methods from
 * running inside each other.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.Win32;
using System.ComponentModel;
namespace cal
{
    public partial class frmCal : Form
    {

        #region Form state

        // The displayed date, the selected date and the displayed month's number of days
        private int y;
        private int m;
        private int d;
        private int y_selected;
        private int m_selected;
        private int d_selected;
        private int dmax;
        private int minYear = 1900;
        private int maxYear = 2100;

        // Month surfaces: intMain 1 means pMain1 is on top
        private int intMain = 1;
        /// <summary>
        /// Spacing of the grid in pixels, set by DrawCal from the size of the surface being
        /// rebuilt; each cell is drawn one pixel larger than the spacing so that neighbouring
        /// borders overlap.
        /// </summary>
        private int cellWidth;
        private int cellHeight;
        /// <summary>
        /// Pixels left over by the integer divisions in DrawCal; extraWidth is added to column 6
        /// and extraHeight to the last week row, so the grid reaches the surface's right and bottom
        /// edges.
        /// </summary>
        private int extraWidth;
        private int extraHeight;
        private int minDayScrollWidth = 100;
        /// <summary>
        /// Incremented once for each DrawCal run that gets past the blnDrawingCalendar guard.
        /// </summary>
        private int drawcalcount;
        /// <summary>
        /// DrawCal sets this to 0 before it fills the day cells.
        /// </summary>
        private int LabelCount;
        /// <summary>
        /// Read right after each AddLineToPanel call for a birthday or an anniversary, to attach
        /// that line's tooltip.
        /// </summary>
        private Label lastlabeladded;
        /// <summary>
        /// Shared by DrawCal and RedrawDay: while it is true, either method returns at once, and
        /// both clear it on normal exit and in their catch.
        /// </summary>
        private bool blnDrawingCalendar;
        /// <summary>
        /// Starts true so that the first DrawCal loads the background; CalculateBackgroundImage
        /// sets it when the choice changes, and DrawBackground clears it only after a successful
        /// load.
        /// </summary>
        private bool blnNeedRedrawBackground = true;
        private bool blnInHighlightText;
        /// <summary>
        /// Starts true so that the first DrawCal reads birthdays, anniversaries and holidays; later
        /// draws keep those lists and only call ReadData again.
        /// </summary>
        private bool NeverReadBirthdaysOrAnniversaries = true;
        /// <summary>
        /// Created once in the constructor: regular, underlined and strikeout versions of the same
        /// face and size.
        /// </summary>
        private Font fntDayText;
        private Font fntDayTextUrl;
        private Font fntDayTextCompleted;
        /// <summary>
        /// Created in frmCal_Load just before the first DrawCal.
        /// </summary>
        private Graphics objGraphics;
        private frmFind objFrmFind;

        // Data read from the data folder, and the write times of the files they were read from
        private System.Collections.Generic.List<clsDayItem> DayItems = new System.Collections.Generic.List<clsDayItem>();
        private System.Collections.Generic.List<clsDayItem> TempDayItems = new System.Collections.Generic.List<clsDayItem>();
        /// <summary>
        /// Scanned by day and month for every cell drawn; ReadBirthdays fills it on the first
        /// DrawCal.
        /// </summary>
        private System.Collections.Generic.List<clsBirthday> Birthdays = new System.Collections.Generic.List<clsBirthday>();
        private System.Collections.Generic.List<clsAnniversary> Anniversaries = new System.Collections.Generic.List<clsAnniversary>();
        private System.Collections.Generic.List<clsHoliday> Holidays = new System.Collections.Generic.List<clsHoliday>();
        private System.Collections.Generic.List<clsLinkedData> LinkedData = new System.Collections.Generic.List<clsLinkedData>();
        /// <summary>
        /// Each stamp starts at DateTime.MinValue, which is earlier than any real file time.
        /// </summary>
        private DateTime DateTimeStamp_Cal = DateTime.MinValue;
        private DateTime DateTimeStamp_AddressBook = DateTime.MinValue;
        private DateTime DateTimeStamp_Birthdays = DateTime.MinValue;
        private DateTime DateTimeStamp_Anniversaries = DateTime.MinValue;
        private DateTime DateTimeStamp_Holidays = DateTime.MinValue;
        private DateTime DateTimeStamp_Mru = DateTime.MinValue;
        private int LastReadData_y;
        private int LastReadData_m;
        private int calitemcount;
        private int calitemcount_month;
        private long calbytes;
        private long lastTimerTick_FileSystemWatcher = -1;

        // Options, read from options.txt by LoadOptions and shown by frmOptions
        public bool blnShowBirthday = true;
        public bool blnShowHoliday = true;
        public bool blnShowJournal = true;
        public bool blnPrintBackground = true;
        public bool blnPrintCompletedItems = false;
        public bool blnPrintMore = true;
        public int intPrintTodoList = 12;
        public bool blnPrintShoppingList = true;
        /// <summary>
        /// DrawCal replaces the alpha of the background colours: 255 for the weekday headings and
        /// day markers, 125 for day cells, 175 for blank cells and 225 for the selected day. The
        /// lower values let the surface's background image show through the cell.
        /// </summary>
        public Color colorDOWbg = Color.FromArgb(-5789785);
        public Color colorDOWfg = Color.FromArgb(-460552);
        public Color colorDAYbg = Color.FromArgb(-1);
        public Color colorDAYfg = Color.FromArgb(-16738560);
        public Color colorHOLIDAYfg = Color.FromArgb(-259042);
        public Color colorBDAYfg = Color.FromArgb(-16678658);
        public Color colorCOMPLETEDfg = Color.FromArgb(-2631721);
        public Color colorSELECTEDDAYbg = Color.FromArgb(-2360102);
        public Color colorFILLbg = Color.FromArgb(-1118482);
        public Color colorDAYMARKERbg = Color.FromArgb(-16777203);
        public Color colorDAYMARKERfg = Color.FromArgb(-394759);
        /// <summary>
        /// Folder scanned by InitializeImageFiles; a non-blank BackgroundImageFileName wins over
        /// any image picked from this folder.
        /// </summary>
        public string BackgroundImagePath = string.Empty;
        public string BackgroundImageFileName = string.Empty;
        /// <summary>
        /// DrawBackground reads "none", "tile" and "stretch"; any other value gives zoom.
        /// </summary>
        public string BackgroundImageDisplayMode = "zoom";
        public string notepadexe = "notepad.exe";

        // Editing: dates for EditDay to redraw, the rewrite guard, the item menu and dragging
        public System.Collections.Generic.List<DateTime> RedrawDates = new System.Collections.Generic.List<DateTime>();
        private bool boolSavingSingleItem;
        private Label lblHilightedItem;
        private Color colorSaveForeground;
        private Color colorSaveBackground;
        private bool DragPossible;
        private int MouseDownCount;
        private long LastMouseDownTick;
        private Label LabelBeingDragged;
        private string strCopiedItem;

        // Files around the calendar: journal names, document paths and recent document names
        private System.Collections.Generic.List<string> JournalFiles = new System.Collections.Generic.List<string>();
        private System.Collections.Generic.List<string> DocumentFiles = new System.Collections.Generic.List<string>();
        private System.Collections.Generic.List<string> Mru = new System.Collections.Generic.List<string>();
        private ToolTip tipMru = new ToolTip();

        // Background images and printing
        private System.Collections.Generic.List<string> ImageFiles = new System.Collections.Generic.List<string>();
        private string BackgroundImageCurrent = string.Empty;
        private System.Drawing.Printing.PrintDocument objPrintDoc = new System.Drawing.Printing.PrintDocument();
        /// <summary>
        /// Compared with ValidLicenseNumber on every DrawCal, to choose between hiding the license
        /// menus and adding the unlicensed mark to the caption.
        /// </summary>
        public string LicenseNumber = string.Empty;
        // No valid licence number is known, so no entry can equal this one.
        private readonly string ValidLicenseNumber = null;

        #endregion

        /// <summary>
        /// InitializeComponent runs first so that the designer's controls exist; the find form and
        /// the three day-text fonts are made once, here, and not on each draw.
        /// </summary>
        public frmCal()
        {
            InitializeComponent();

            objFrmFind = new frmFind();
            fntDayText = new Font("Arial", 9.75F, FontStyle.Regular);
            fntDayTextUrl = new Font("Arial", 9.75F, FontStyle.Underline);
            fntDayTextCompleted = new Font("Arial", 9.75F, FontStyle.Strikeout);
        }

        /// <summary>
        /// The order matters: options are loaded first because the image scan reads
        /// BackgroundImagePath, the data folders are created before the watcher is pointed at one,
        /// and the graphics object exists before the first draw. An exception skips every later
        /// step, and no message is shown.
        /// </summary>
        private void frmCal_Load(object sender, EventArgs e)
        {
            try
            {
                LoadOptions();
                clsCommon.CreateRequiredPathsAndFiles(Global.DataPath_Options, Global.DataPath_Data);
                fileSystemWatcher1.Path = Global.DataPath_Data;
                InitializeJournalFiles();
                InitializeDocumentFiles();
                InitializeImageFiles();
                objGraphics = this.CreateGraphics();
                // Draws the month that contains today; the selected date is still 0/0/0 at this
                // point, so DrawCal also makes today the selected day.
                DrawCal(DateTime.Now);
            }
            catch (Exception excep)
            {
                string aMessage = excep.Message.ToString();
            }
        }

        #region clsDayItemFunctions

        /// <summary>
        /// Rebuilds the contents of one day cell on the surface now on top, without rebuilding the
        /// month. It finds the cell by the name DrawCal gave it, clears it, and adds the same parts
        /// in the same order as DrawCal. Nothing happens if a drawing is already running or if no
        /// cell on that surface has the date's name.
        /// </summary>
        private void RedrawDay(int aiMonth, int aiDay, int aiYear)
        {
            try
            {
                // Returning here leaves the flag alone, so the drawing already running still owns
                // it.
                if (blnDrawingCalendar) return;

                blnDrawingCalendar = true;

                //
                // Determine which panel is on top and which is hidden
                //

                Panel pMain;
                // intMain names the surface DrawCal last brought to the front, and the heap in use
                // is that surface's heap, so controls made here are disposed with it.
                if (intMain == 1)
                    pMain = pMain1;
                else
                    pMain = pMain2;

                // Used only for the leap-year tests below; an impossible date throws here, and the
                // catch clears the flag.
                DateTime dcurrent = new DateTime(aiYear, aiMonth, aiDay);

                //
                // Redraw and reformat 1 day
                //

                string aDateKey = "p" + aiYear.ToString() + aiMonth.ToString("00") + aiDay.ToString("00");
                // The key follows DrawCal's naming: "p", the unpadded year, then a two-digit month
                // and day; for example, 5 March 2024 gives p20240305. Every child is cast to
                // DoubleBufferPanel, which matches the cells DrawCal adds.
                foreach (DoubleBufferPanel c in pMain.Controls)
                {
                    if (c.Name == aDateKey)
                    {
                        // Clear the dirty panel and make it look good again
                        c.Controls.Clear();
                        // Clear removes the old children without disposing them; they stay in the
                        // surface's heap and are disposed when that surface is next rebuilt.
                        c.Tag = null;

                        // Day-number label at the top-left corner of the cell; the -1 offsets lay
                        // its border over the cell's own border.
                        Label ltemp = GetLabelFromHeap();
                        ltemp.Name = "lbl_daymarker_" + aiDay.ToString();
                        ltemp.Text = aiDay.ToString();
                        ltemp.BorderStyle = BorderStyle.FixedSingle;
                        ltemp.Top = -1;
                        ltemp.AutoSize = true;
                        ltemp.BackColor = Color.FromArgb(255, colorDAYMARKERbg);
                        ltemp.ForeColor = colorDAYMARKERfg;
                        c.Controls.Add(ltemp);
                        ltemp.Left = -1;
                        ltemp.Click += new EventHandler(lblName_Click);
                        ltemp.DoubleClick += new EventHandler(lblName_DoubleClick);

                        PictureBox ptemp = GetPictureBoxFromHeap();
                        ptemp.SizeMode = PictureBoxSizeMode.AutoSize;
                        // The day's journal file name, yyyy-MM-dd.txt (for example
                        // 2024-03-05.txt); the icon and tooltip differ depending on whether that
                        // file exists.
                        ptemp.Tag = aiYear.ToString("0000") + "-" + aiMonth.ToString("00") + "-" + aiDay.ToString("00") + ".txt";
                        if (JournalFileExists(ptemp.Tag.ToString()))
                        {
                            ptemp.Image = picJournalTemplate.Image;
                            // Each icon gets a new ToolTip from the heap, so the tooltip is
                            // disposed together with the surface.
                            ToolTip toolTip1 = GetToolTipFromHeap();
                            toolTip1.ReshowDelay = 0;
                            toolTip1.InitialDelay = 1;
                            toolTip1.AutoPopDelay = 20000;
                            toolTip1.SetToolTip(ptemp, "Open journal");
                        }
                        else
                        {
                            ptemp.Image = picJournalTemplateNew.Image;
                            ToolTip toolTip1 = GetToolTipFromHeap();
                            toolTip1.ReshowDelay = 0;
                            toolTip1.InitialDelay = 1;
                            toolTip1.AutoPopDelay = 20000;
                            toolTip1.SetToolTip(ptemp, "Create journal");
                        }
                        ptemp.BackColor = c.BackColor;
                        c.Controls.Add(ptemp);
                        // Placed one pixel to the right of the day label and one pixel above its
                        // top.
                        ptemp.Left = ltemp.Left + ltemp.Width + 1;
                        ptemp.Top = ltemp.Top - 1;
                        // The icon is always created and only hidden when journals are turned off.
                        ptemp.Visible = this.blnShowJournal;
                        ptemp.Click += new EventHandler(picJournal_Click);
                        ptemp.Cursor = Cursors.Hand;
                        ptemp.ContextMenuStrip = mnuJournal;

                        // Lines are added in this order: holiday, birthdays, anniversaries, then
                        // items.
                        if (blnShowHoliday)
                        {
                            string hh = this.GetHolidayName(aiYear, aiMonth, aiDay);
                            this.AddLineToPanel(c, hh, colorHOLIDAYfg, false, false, false, true);
                        }

                        if (blnShowBirthday)
                        {

                            #region birthdays

                            if (Birthdays != null)
                            {
                                // d2 widens the match on 28 February of a common year so that 29
                                // February birthdays appear there; for example, in 2023 the 28
                                // February cell lists someone born on 29 February 2000. On any
                                // other day d1 and d2 are equal.
                                int d1 = aiDay;
                                int d2 = aiDay;
                                if (aiMonth == 2)
                                {
                                    if (d1 == 28)
                                        if (!System.DateTime.IsLeapYear(dcurrent.Year))
                                            d2 = 29;
                                }
                                foreach (clsBirthday t in Birthdays)
                                {
                                    if ((t.d == d1 || t.d == d2) && t.m == m)
                                    {
                                        // Builds, for example, "X (#34)" for someone born in 1990
                                        // shown in 2024, "X (Born)" in the birth year itself, and
                                        // "X (#34?)" when the date is not marked accurate.
                                        string aLineData = t.Description;
                                        aLineData += " (";
                                        if (aiYear == t.y)
                                            aLineData += "Born";
                                        else
                                        {
                                            aLineData += "#";
                                            aLineData += System.Convert.ToString(aiYear - t.y);
                                        }
                                        if (!t.Accurate) aLineData += "?";
                                        aLineData += ")";
                                        this.AddLineToPanel(c, aLineData, colorBDAYfg, false, true, false, false);
                                        // The sign comes from the birth month and day; an empty
                                        // result adds nothing, otherwise it is wrapped as "
                                        // (Pisces)".
                                        string sRawSign = this.GetSign(t.y, t.m, t.d);
                                        if (sRawSign != string.Empty)
                                            sRawSign = " (" + sRawSign + ")";
                                        ToolTip toolTip1 = GetToolTipFromHeap();
                                        // The tooltip gives the birth date as MM/dd/yyyy, then "?"
                                        // if the date is inaccurate, then the sign, for example
                                        // "Birthday: 02/29/2000? (Pisces)".
                                        toolTip1.SetToolTip(this.lastlabeladded, "Birthday: " + t.m.ToString("00") + "/" + t.d.ToString("00") + "/" + t.y.ToString("0000") + (t.Accurate ? string.Empty : "?") + sRawSign);
                                    }
                                }
                            }

                            #endregion

                            #region anniversaries

                            if (Anniversaries != null)
                            {
                                // Same 28/29 February widening as for birthdays.
                                int d1 = aiDay;
                                int d2 = aiDay;
                                if (aiMonth == 2)
                                {
                                    if (d1 == 28)
                                        if (!System.DateTime.IsLeapYear(dcurrent.Year))
                                            d2 = 29;
                                }
                                foreach (clsAnniversary t in Anniversaries)
                                {
                                    if ((t.d == d1 || t.d == d2) && t.m == m)
                                    {
                                        // Same text as for birthdays, with "Occurred" in the
                                        // event's own year and "#10" ten years later; the
                                        // anniversary tooltip has no sign and no accuracy mark.
                                        string aLineData = t.Description;
                                        aLineData += " (";
                                        if (aiYear == t.y)
                                            aLineData += "Occurred";
                                        else
                                        {
                                            aLineData += "#";
                                            aLineData += System.Convert.ToString(aiYear - t.y);
                                        }
                                        if (!t.Accurate) aLineData += "?";
                                        aLineData += ")";
                                        this.AddLineToPanel(c, aLineData, colorBDAYfg, false, false, true, false);
                                        ToolTip toolTip1 = GetToolTipFromHeap();
                                        toolTip1.SetToolTip(this.lastlabeladded, "Anniversary: " + t.m.ToString("00") + "/" + t.d.ToString("00") + "/" + t.y.ToString("0000"));
                                    }
                                }
                            }

                            #endregion

                        }

                        // Only items whose year, month and day all equal this cell's date are
                        // added, each in the day colour.
                        if (DayItems != null)
                        {
                            foreach (clsDayItem t in DayItems)
                            {
                                if (t.y == aiYear && t.m == aiMonth)
                                {
                                    if (t.d == aiDay)
                                    {
                                        this.AddLineToPanel(c, t.Description, colorDAYfg, true, false, false, false);
                                    }
                                }
                            }
                        }
                        // Cell names are unique per date, so the search stops at the first match.
                        break;
                    }
                }
                // Cleared on the normal path, so later redraws can run.
                this.blnDrawingCalendar = false;
            }
            catch (Exception excep)
            {
                string aMessage = excep.Message.ToString();
                this.blnDrawingCalendar = false;
            }
        }

        #endregion clsDayItemFunctions

        #region clsDrawingFunctions


        /// <summary>
        /// Builds the month that contains dcurrent on the hidden surface, then shows it. It
        /// releases that surface's old controls, sets y, m and d, rechooses the background, rereads
        /// data, sizes the grid, adds the weekday headings, the blank leading cells, the day cells
        /// and the blank trailing cells, and finally swaps the surfaces. It returns at once if a
        /// drawing is already running.
        /// </summary>
        private void DrawCal(DateTime dcurrent)
        {
            try
            {
                if (blnDrawingCalendar) return;

                // Disposes every control made for the surface about to be rebuilt and makes its
                // heap the current one, so everything added below is tracked with that surface.
                if (intMain == 1)
                    ClearControlHeaps2();
                else
                    ClearControlHeaps1();

                blnDrawingCalendar = true;

                //
                //
                m = dcurrent.Month;
                d = dcurrent.Day;
                y = dcurrent.Year;
                // Runs after y and m are set, because the image search reads them; the redraw flag
                // is set only when the chosen image differs.
                CalculateBackgroundImage();
                drawcalcount++;
                //
                // Reset the holiday flags
                //
                ResetHolidayDisplayFlags();
                //
                // Redraw the background if required
                //
                if (blnNeedRedrawBackground)
                    DrawBackground();

                this.ShowToolbar();
                //
                //
                if (y_selected == 0 && m_selected == 0 && d_selected == 0)
                {
                    // Only on the first draw, while no date is selected, does the displayed date
                    // become the selected one.
                    y_selected = y;
                    m_selected = m;
                    d_selected = d;
                }

                //
                // Cache the number of days in the month
                //
                dmax = System.DateTime.DaysInMonth(y, m);
                //
                // Re-read the data for each redraw
                //
                ReadData(false);
                // Birthdays, anniversaries and holidays are read once, on the first draw, while
                // ReadData runs on every draw.
                if (this.NeverReadBirthdaysOrAnniversaries == true)
                {
                    this.ReadBirthdays();
                    this.ReadAnniversaries();
                    this.ReadHolidays();

                    this.NeverReadBirthdaysOrAnniversaries = false;
                }
                //
                // Set the caption bar to the current month and year
                //
                this.Text = "Dormelix Calendar - " + dcurrent.ToString("MMMM") + " " + y.ToString();
                //
                // If licensed, hide the license menus; otherwise mark the caption
                //
                if (LicenseNumber == ValidLicenseNumber)
                {
                    mnuEnterLicenseNumber.Visible = false;
                    mnuOrderLicense.Visible = false;
                    mnuSeparatorLicense.Visible = false;
                }
                else
                {
                    this.Text += " (Unlicensed)";
                }
                //
                //
                if (intMain == 1)
                {
                    // Whatever still sits on the surface being rebuilt is hidden and tagged
                    // "reusable" before the new cells are added.
                    foreach (Control c in pMain2.Controls)
                    {
                        c.Visible = false;
                        c.Tag = "reusable";
                    }
                }
                else
                {
                    foreach (Control c in pMain1.Controls)
                    {
                        c.Visible = false;
                        c.Tag = "reusable";
                    }
                }
                //
                // Calculate the cell height and width
                //
                int cTop = 23; // the top of the cells containing the dates
                int curRow = 0;
                // DayOfWeek counts Sunday as 0, matching the Sun-first headings, so curCol is the
                // column of the 1st; for example, 5 when the month starts on a Friday.
                int curCol = System.Convert.ToInt32(new DateTime(y, m, 1).DayOfWeek);
                int totalRows = 6;
                double div = (dmax + curCol) / 7.0;
                // Week rows needed: a 31-day month starting on Friday needs ceil(36 / 7) = 6, and
                // a 28-day February starting on Sunday needs exactly 4.
                totalRows = (int)System.Math.Ceiling(div);
                totalRows++;                                    // +1 for the day heading panel
                cellHeight = 0;
                cellWidth = 0;
                extraHeight = 0;
                if (intMain == 1)
                {
                    // Splits the area below the 23-pixel heading evenly over the week rows
                    // (totalRows - 1); for example, a 623-pixel surface with 6 week rows gives
                    // (623 - 23) / 6 = 100.
                    cellHeight = (pMain2.Height - cTop) / (totalRows - 1);
                    // Leftover height: the last week row starts at (totalRows - 2) * cellHeight +
                    // 23 and is cellHeight + 1 tall. For example, a height of 627 with 6 week rows
                    // gives cellHeight 100 and extraHeight 627 - 624 = 3.
                    cellWidth = pMain2.Width / 7;
                    // Calculate any pixels left over after rounding to integer and add them to the last row and column
                    if (((totalRows - 2) * this.cellHeight) + cTop + (this.cellHeight + 1) < pMain2.Height)
                        extraHeight = pMain2.Height - (((totalRows - 2) * this.cellHeight) + cTop + (this.cellHeight + 1));
                    // Leftover width: the last column starts at 6 * cellWidth and is cellWidth + 1
                    // wide. For example, a 705-pixel surface gives cellWidth 100 and extraWidth
                    // 705 - 701 = 4, so Saturday's column is 105 wide and ends on the edge.
                    if ((6 * this.cellWidth) + (this.cellWidth + 1) < pMain2.Width)
                        extraWidth = pMain2.Width - ((6 * this.cellWidth) + (this.cellWidth + 1));
                }
                else
                {
                    // Same sizing, measured on pMain1 when it is the surface being rebuilt.
                    cellHeight = (pMain1.Height - cTop) / (totalRows - 1);
                    cellWidth = pMain1.Width / 7;
                    // Calculate any pixels left over after rounding to integer and add them to the last row and column
                    if (((totalRows - 2) * this.cellHeight) + cTop + (this.cellHeight + 1) < pMain1.Height)
                        extraHeight = pMain1.Height - (((totalRows - 2) * this.cellHeight) + cTop + (this.cellHeight + 1));
                    if ((6 * this.cellWidth) + (this.cellWidth + 1) < pMain1.Width)
                        extraWidth = pMain1.Width - ((6 * this.cellWidth) + (this.cellWidth + 1));
                }
                //
                //
                // Build the days of the week across the top as label
                //
                for (int i = 0; i < 7; i++)
                {
                    // Heading row: seven panels cTop + 1 = 24 pixels tall, each one pixel wider
                    // than the spacing so that borders overlap.
                    DoubleBufferPanel pTemp = GetPanelFromHeap();
                    pTemp.Name = "pDOW" + System.Convert.ToString(i);
                    pTemp.Left = i * this.cellWidth;
                    pTemp.Top = 0;
                    pTemp.Height = cTop + 1;
                    pTemp.Width = this.cellWidth + 1 + ((i == 6) ? this.extraWidth : 0);
                    pTemp.BorderStyle = BorderStyle.FixedSingle;
                    pTemp.BackColor = Color.FromArgb(255, colorDOWbg);
                    Label ltemp = GetLabelFromHeap();
                    ltemp.Dock = DockStyle.Fill;
                    ltemp.TextAlign = ContentAlignment.MiddleCenter;
                    ltemp.ForeColor = colorDOWfg;
                    ltemp.BackColor = colorDOWbg;
                    switch (i)
                    {
                        case 0: ltemp.Text = "Sun"; break;
                        case 1: ltemp.Text = "Mon"; break;
                        case 2: ltemp.Text = "Tue"; break;
                        case 3: ltemp.Text = "Wed"; break;
                        case 4: ltemp.Text = "Thu"; break;
                        case 5: ltemp.Text = "Fri"; break;
                        case 6: ltemp.Text = "Sat"; break;
                    }

                    pTemp.Controls.Add(ltemp);
                    // Every panel goes onto the surface being rebuilt, which is pMain2 while
                    // intMain is 1 and pMain1 otherwise.
                    if (intMain == 1)
                        pMain2.Controls.Add(pTemp);
                    else
                        pMain1.Controls.Add(pTemp);
                }
                //
                // Fill the blank dates for the first week of the month
                //
                for (int i = 0; i < curCol; i++)
                {
                    // Blank, partly transparent cells fill the columns before the 1st in the first
                    // week row.
                    DoubleBufferPanel pTemp = GetPanelFromHeap();
                    pTemp.Name = "pPreFill" + System.Convert.ToString(i);
                    pTemp.Left = i * this.cellWidth;
                    pTemp.Top = (curRow * this.cellHeight) + cTop;
                    pTemp.Height = this.cellHeight + 1;
                    pTemp.Width = this.cellWidth + 1 + ((i == 6) ? this.extraWidth : 0);
                    pTemp.BackColor = Color.FromArgb(175, colorFILLbg);
                    pTemp.BorderStyle = BorderStyle.FixedSingle;
                    if (intMain == 1)
                        pMain2.Controls.Add(pTemp);
                    else
                        pMain1.Controls.Add(pTemp);
                }
                LabelCount = 0;
                //
                // Fill in all the boxes for the dates of the month
                //
                for (int i = 0; i < dmax; i++)
                {
                    // Day i + 1 of the displayed month; i runs from 0 to dmax - 1.
                    DateTime dDate = new System.DateTime(y, m, i + 1);
                    DoubleBufferPanel pTemp = GetPanelFromHeap();
                    // Each day cell gets the cell menu, accepts drops, and has its drag, click and
                    // double-click handlers attached to this newly made panel.
                    pTemp.ContextMenuStrip = mnuPanel;
                    pTemp.AllowDrop = true;
                    pTemp.DragDrop += new DragEventHandler(ptemp_DragDrop);
                    pTemp.DragOver += new DragEventHandler(ptemp_DragOver);
                    // This name is the date key RedrawDay searches for.
                    pTemp.Name = "p" + y.ToString() + m.ToString("00") + dDate.Day.ToString("00");
                    pTemp.Left = curCol * this.cellWidth;
                    pTemp.Top = (curRow * this.cellHeight) + cTop;
                    // Leftover height goes only to cells in the last week row.
                    // Leftover width goes only to column 6.
                    pTemp.Height = this.cellHeight + 1 + ((curRow == totalRows - 2) ? this.extraHeight : 0);
                    pTemp.Width = this.cellWidth + 1 + ((curCol == 6) ? this.extraWidth : 0);
                    pTemp.BackColor = Color.FromArgb(125, colorDAYbg);
                    pTemp.BorderStyle = BorderStyle.FixedSingle;
                    // The selected day gets the stronger highlight and, when it is at least
                    // minDayScrollWidth (100) pixels wide, scroll bars for lines that do not fit.
                    if (((i + 1 == d_selected) && (m == m_selected) && (y == y_selected)))
                    {
                        pTemp.BackColor = Color.FromArgb(225, colorSELECTEDDAYbg);
                        if (pTemp.Width >= minDayScrollWidth) pTemp.AutoScroll = true;
                    }
                    pTemp.Click += new EventHandler(ptemp_Click);
                    pTemp.DoubleClick += new EventHandler(ptemp_DoubleClick);
                    //
                    Label ltemp = GetLabelFromHeap();
                    ltemp.Name = "lbl_daymarker_" + dDate.Day.ToString();
                    ltemp.Text = dDate.Day.ToString();

                    ltemp.BorderStyle = BorderStyle.FixedSingle;
                    ltemp.Top = -1;
                    ltemp.AutoSize = true;

                    ltemp.BackColor = Color.FromArgb(255, colorDAYMARKERbg);
                    ltemp.ForeColor = colorDAYMARKERfg;

                    pTemp.Controls.Add(ltemp);
                    ltemp.Left = -1;

                    ltemp.Click += new EventHandler(lblName_Click);
                    ltemp.DoubleClick += new EventHandler(lblName_DoubleClick);
                    //
                    PictureBox ptemp = GetPictureBoxFromHeap();
                    ptemp.SizeMode = PictureBoxSizeMode.AutoSize;
                    ptemp.Tag = y.ToString("0000") + "-" + m.ToString("00") + "-" + dDate.Day.ToString("00") + ".txt";
                    if (JournalFileExists(ptemp.Tag.ToString()))
                    {
                        ptemp.Image = picJournalTemplate.Image;
                        ToolTip toolTip1 = GetToolTipFromHeap();
                        toolTip1.ReshowDelay = 0;
                        toolTip1.InitialDelay = 1;
                        toolTip1.AutoPopDelay = 20000;
                        toolTip1.SetToolTip(ptemp, "Open journal");
                    }
                    else
                    {
                        ptemp.Image = picJournalTemplateNew.Image;
                        ToolTip toolTip1 = GetToolTipFromHeap();
                        toolTip1.ReshowDelay = 0;
                        toolTip1.InitialDelay = 1;
                        toolTip1.AutoPopDelay = 20000;
                        toolTip1.SetToolTip(ptemp, "Create journal");
                    }
                    ptemp.BackColor = pTemp.BackColor;
                    pTemp.Controls.Add(ptemp);
                    ptemp.Left = ltemp.Left + ltemp.Width + 1;
                    ptemp.Top = ltemp.Top - 1;
                    ptemp.Visible = this.blnShowJournal;
                    ptemp.Click += new EventHandler(picJournal_Click);
                    ptemp.Cursor = Cursors.Hand;
                    ptemp.ContextMenuStrip = mnuJournal;

                    if (blnShowHoliday)
                    {
                        string hh = this.GetHolidayName(y, m, dDate.Day);
                        this.AddLineToPanel(pTemp, hh, colorHOLIDAYfg, false, false, false, true);
                    }

                    if (blnShowBirthday)
                    {

                        #region birthdays

                        if (Birthdays != null)
                        {
                            // Same 28/29 February widening as in RedrawDay; dcurrent.Year equals y
                            // here.
                            int d1 = dDate.Day;
                            int d2 = dDate.Day;
                            if (m == 2)
                            {
                                if (d1 == 28)
                                    if (!System.DateTime.IsLeapYear(dcurrent.Year))
                                        d2 = 29;
                            }
                            foreach (clsBirthday t in Birthdays)
                            {
                                if ((t.d == d1 || t.d == d2) && t.m == m)
                                {
                                    // Same "X (#34)", "X (Born)" and trailing "?" rules as in
                                    // RedrawDay.
                                    string aLineData = t.Description;
                                    aLineData += " (";
                                    if (dDate.Year == t.y)
                                        aLineData += "Born";
                                    else
                                    {
                                        aLineData += "#";
                                        aLineData += System.Convert.ToString(dDate.Year - t.y);
                                    }
                                    if (!t.Accurate) aLineData += "?";
                                    aLineData += ")";
                                    this.AddLineToPanel(pTemp, aLineData, colorBDAYfg, false, true, false, false);
                                    string sRawSign = this.GetSign(t.y, t.m, t.d);
                                    if (sRawSign != string.Empty)
                                        sRawSign = " (" + sRawSign + ")";
                                    ToolTip toolTip1 = GetToolTipFromHeap();
                                    toolTip1.SetToolTip(this.lastlabeladded, "Birthday: " + t.m.ToString("00") + "/" + t.d.ToString("00") + "/" + t.y.ToString("0000") + (t.Accurate ? string.Empty : "?") + sRawSign);
                                }
                            }
                        }

                        #endregion

                        #region anniversaries

                        if (Anniversaries != null)
                        {
                            int d1 = dDate.Day;
                            int d2 = dDate.Day;
                            if (m == 2)
                            {
                                if (d1 == 28)
                                    if (!System.DateTime.IsLeapYear(dcurrent.Year))
                                        d2 = 29;
                            }
                            foreach (clsAnniversary t in Anniversaries)
                            {
                                if ((t.d == d1 || t.d == d2) && t.m == m)
                                {
                                    string aLineData = t.Description;
                                    aLineData += " (";
                                    if (dDate.Year == t.y)
                                        aLineData += "Occurred";
                                    else
                                    {
                                        aLineData += "#";
                                        aLineData += System.Convert.ToString(dDate.Year - t.y);
                                    }
                                    if (!t.Accurate) aLineData += "?";
                                    aLineData += ")";
                                    this.AddLineToPanel(pTemp, aLineData, colorBDAYfg, false, false, true, false);
                                    ToolTip toolTip1 = GetToolTipFromHeap();
                                    toolTip1.SetToolTip(this.lastlabeladded, "Anniversary: " + t.m.ToString("00") + "/" + t.d.ToString("00") + "/" + t.y.ToString("0000"));
                                }
                            }
                        }

                        #endregion

                    }

                    if (DayItems != null)
                    {
                        // Items are matched on their day alone.
                        foreach (clsDayItem t in DayItems)
                        {
                            if (t.d == dDate.Day)
                            {
                                this.AddLineToPanel(pTemp, t.Description, colorDAYfg, true, false, false, false);
                            }
                        }
                    }

                    //
                    // Add the panel
                    //
                    if (intMain == 1)
                        pMain2.Controls.Add(pTemp);
                    else
                        pMain1.Controls.Add(pTemp);

                    //
                    // Move to the next column
                    //
                    curCol++;
                    // After Saturday (column 6), the next day starts a new row at Sunday.
                    if (curCol > 6)
                    {
                        curRow++;
                        curCol = 0;
                    }
                }
                //
                // Fill in the blank cells after the end of the month
                //
                for (int i = 0; i < totalRows * 7; i++)
                {
                    // Trailing blank cells continue from the column after the last day until
                    // curRow reaches totalRows; the loop bound only limits how many can be made.
                    if (curRow >= totalRows)
                        break;
                    DoubleBufferPanel pTemp = GetPanelFromHeap();
                    pTemp.Name = "pPostFill" + System.Convert.ToString(i);
                    pTemp.Left = curCol * this.cellWidth;
                    pTemp.Top = (curRow * this.cellHeight) + cTop;
                    // Same leftover rules as for day cells, so the blank cells line up with the
                    // day cells.
                    pTemp.Height = this.cellHeight + 1 + ((curRow == totalRows - 2) ? this.extraHeight : 0);
                    pTemp.Width = this.cellWidth + 1 + ((curCol == 6) ? this.extraWidth : 0);
                    pTemp.BackColor = Color.FromArgb(175, colorFILLbg);
                    pTemp.BorderStyle = BorderStyle.FixedSingle;
                    if (intMain == 1)
                        pMain2.Controls.Add(pTemp);
                    else
                        pMain1.Controls.Add(pTemp);
                    //
                    //
                    curCol++;
                    if (curCol > 6)
                    {
                        curRow++;
                        curCol = 0;
                    }
                }
                //
                // Switch the panels
                //
                if (intMain == 1)
                {
                    // The rebuilt surface comes to the front in one step, and intMain now names
                    // it; this is the surface RedrawDay edits.
                    pMain2.BringToFront();
                    intMain = 2;
                }
                else
                {
                    pMain1.BringToFront();
                    intMain = 1;
                }
                // The flag is cleared after the swap, or by the catch when the drawing fails.
                this.blnDrawingCalendar = false;
            }
            catch (Exception excep)
            {
                string aMessage = excep.Message.ToString();
                // A failure leaves the surfaces unswapped and clears the guard, so later draws can
                // still run.
                this.blnDrawingCalendar = false;
            }
        }


        /// <summary>
        /// Lists the image files of the background image folder.
        /// </summary>
        private void InitializeImageFiles()
        {
            try
            {
                // The list is replaced first, so a blank path or a folder that cannot be read
                // leaves it empty.
                ImageFiles = new System.Collections.Generic.List<string>();
                if (BackgroundImagePath.Trim() == string.Empty) return;
                // Only files directly in the folder are listed; extensions are compared in lower
                // case, so .JPG counts too.
                foreach (string strFile in System.IO.Directory.GetFiles(BackgroundImagePath.Trim()))
                {
                    string strExtension = System.IO.Path.GetExtension(strFile).ToLower();
                    if (strExtension == ".jpg" || strExtension == ".jpeg" || strExtension == ".png" || strExtension == ".bmp" || strExtension == ".gif")
                        ImageFiles.Add(strFile);
                }
                // Sorted so that FindMonthImage's first match and its fallback index pick the same
                // file each time.
                ImageFiles.Sort();
            }
            catch (Exception excep)
            {
                string aMessage = excep.Message.ToString();
            }
        }

        /// <summary>
        /// Chooses the displayed month's background: the specific file when one is set, else the
        /// first image whose name matches, in this order, *yyyymm*, *mmyyyy*, *January*yyyy*,
        /// *Jan*yyyy*, *January*, *Jan*, *mm* (as frmOptions tells the user), else one of the
        /// list for the month. A new choice has to be drawn.
        /// </summary>
        private void CalculateBackgroundImage()
        {
            try
            {
                // A non-blank specific file name wins over the folder search.
                string strImage = BackgroundImageFileName.Trim();
                if (strImage == string.Empty) strImage = FindMonthImage();

                // Only a different choice sets the redraw flag; this method never clears it, so a
                // flag already set stays set.
                if (strImage != BackgroundImageCurrent)
                {
                    BackgroundImageCurrent = strImage;
                    blnNeedRedrawBackground = true;
                }
            }
            catch (Exception excep)
            {
                string aMessage = excep.Message.ToString();
            }
        }

        /// <summary>
        /// For March 2024 the patterns are 202403, 032024, march then 2024, mar then 2024, march,
        /// mar, and 03, matched against lower-case file names; each pattern is tried against every
        /// file before the next pattern. Month names come from the invariant culture, so they are
        /// English whatever the locale.
        /// </summary>
        private string FindMonthImage()
        {
            string mm = m.ToString("00");
            string yyyy = y.ToString("0000");
            string strMonth = System.Globalization.CultureInfo.InvariantCulture.DateTimeFormat.GetMonthName(m).ToLower();
            string strMon = System.Globalization.CultureInfo.InvariantCulture.DateTimeFormat.GetAbbreviatedMonthName(m).ToLower();
            string[][] strPatterns = { new string[] { yyyy + mm }, new string[] { mm + yyyy }, new string[] { strMonth, yyyy },
                new string[] { strMon, yyyy }, new string[] { strMonth }, new string[] { strMon }, new string[] { mm } };
            foreach (string[] strParts in strPatterns)
            {
                foreach (string strFile in ImageFiles)
                {
                    if (NameHasParts(GetFileName(strFile).ToLower(), strParts)) return strFile;
                }
            }
            // The fallback picks by month number; for example, August with 5 images gives index (8
            // - 1) % 5 = 2, the third file. With no images the result is an empty string.
            if (ImageFiles.Count > 0) return ImageFiles[(m - 1) % ImageFiles.Count];
            return string.Empty;
        }

        /// <summary>
        /// True when the parts stand in the name in this order, as a name pattern "*a*b*" asks.
        /// </summary>
        private static bool NameHasParts(string strName, string[] strParts)
        {
            int intAt = 0;
            foreach (string strPart in strParts)
            {
                // Each search starts after the end of the previous part. For example,
                // "trip_march_2024.jpg" with march, 2024 finds march at 5, then 2024 at 11, while
                // "2024_march.jpg" fails because 2024 does not occur after march. An empty parts
                // array matches any name.
                intAt = strName.IndexOf(strPart, intAt);
                if (intAt == -1) return false;
                intAt += strPart.Length;
            }
            return true;
        }

        /// <summary>
        /// Shows the chosen background in the display mode (none, tile, stretch or zoom) as
        /// pBackground's image, which the printed calendar uses, and behind the day cells of both
        /// surfaces.
        /// </summary>
        private void DrawBackground()
        {
            try
            {
                // The old image is kept and disposed only after all three panels hold the new one,
                // so no panel is left pointing at a disposed image.
                Image objOld = pBackground.BackgroundImage;
                Image objImage = null;
                // Image.FromFile takes no backslash paths under Mono.
                string strFile = BackgroundImageCurrent.Replace('\\', System.IO.Path.DirectorySeparatorChar);
                // A blank choice, a missing file or mode "none" leaves objImage null, which
                // removes the background from all three panels.
                if (BackgroundImageDisplayMode != "none" && strFile != string.Empty && System.IO.File.Exists(strFile))
                    objImage = Image.FromFile(strFile);

                // Zoom unless the mode is exactly "tile" or "stretch".
                ImageLayout objLayout = ImageLayout.Zoom;
                if (BackgroundImageDisplayMode == "tile") objLayout = ImageLayout.Tile;
                if (BackgroundImageDisplayMode == "stretch") objLayout = ImageLayout.Stretch;

                // The three panels share one Image object and one layout.
                foreach (Panel p in new Panel[] { pBackground, pMain1, pMain2 })
                {
                    p.BackgroundImage = objImage;
                    p.BackgroundImageLayout = objLayout;
                }
                // Disposing the old image also releases its file, which Image.FromFile keeps open
                // while the image is alive.
                if (objOld != null) objOld.Dispose();
                // Cleared only on success; after an exception the flag stays set, and the next
                // DrawCal tries again.
                blnNeedRedrawBackground = false;
            }
            catch (Exception excep)
            {
                string aMessage = excep.Message.ToString();
            }
        }

        #region Control heaps

        // The heap of each surface holds every control and tooltip handed out for it, so that
        // they are released together before the surface is rebuilt. The heaps hand out to the
        // surface last cleared, which is the one DrawCal builds and RedrawDay then redraws.
        private System.Collections.Generic.List<IDisposable> ControlHeap1 = new System.Collections.Generic.List<IDisposable>();
        private System.Collections.Generic.List<IDisposable> ControlHeap2 = new System.Collections.Generic.List<IDisposable>();
        /// <summary>
        /// Points at whichever heap ClearControlHeap last emptied.
        /// </summary>
        private System.Collections.Generic.List<IDisposable> ControlHeap;

        /// <summary>
        /// Records obj in the current heap and returns it, so each helper below creates and tracks
        /// its object in one expression.
        /// </summary>
        private T AddToHeap<T>(T obj) where T : IDisposable
        {
            // Before the first clear no heap is selected yet, so ControlHeap1 is used.
            if (ControlHeap == null) ControlHeap = ControlHeap1;
            ControlHeap.Add(obj);
            return obj;
        }

        /// <summary>
        /// Every call makes a new Label; the heaps track controls and do not hand out old ones
        /// again.
        /// </summary>
        private Label GetLabelFromHeap()
        {
            return AddToHeap(new Label());
        }

        private DoubleBufferPanel GetPanelFromHeap()
        {
            return AddToHeap(new DoubleBufferPanel());
        }

        private PictureBox GetPictureBoxFromHeap()
        {
            return AddToHeap(new PictureBox());
        }

        private ToolTip GetToolTipFromHeap()
        {
            // Shown whether or not the window is the active one, which under X without a
            // window manager it never is.
            ToolTip tip = AddToHeap(new ToolTip());
            tip.ShowAlways = true;
            return tip;
        }

        /// <summary>
        /// DrawCal calls the one that belongs to the surface it is about to rebuild.
        /// </summary>
        private void ClearControlHeaps1()
        {
            ClearControlHeap(ControlHeap1);
        }

        private void ClearControlHeaps2()
        {
            ClearControlHeap(ControlHeap2);
        }

        /// <summary>
        /// Disposes every tracked object, empties the list and makes it the current heap, so the
        /// rebuilt surface starts with an empty heap of its own.
        /// </summary>
        private void ClearControlHeap(System.Collections.Generic.List<IDisposable> heap)
        {
            foreach (IDisposable obj in heap)
                obj.Dispose();
            heap.Clear();
            ControlHeap = heap;
        }

        #endregion

        private void pBackground_Resize(object sender, EventArgs e)
        {
            try
            {
                // Before the first drawing y is 0 and no date can be made, and a minimized
                // window has no room for cells.
                if (y == 0 || this.WindowState == FormWindowState.Minimized) return;
                // The stored y, m and d rebuild the same month at the new size; if a drawing is
                // already running, the guard in DrawCal turns this call into nothing.
                DrawCal(new DateTime(y, m, d));
            }
            catch (Exception excep)
            {
                string aMessage = excep.Message.ToString();
            }
        }

        #endregion clsDrawingFunctions

        #region clsZodiacFunctions

        /// <summary>
        /// Returns the western (tropical) zodiac sign for the given date, or an empty string.
        /// </summary>
        private string GetSign(int aiYear, int aiMonth, int aiDay)
        {
            // The year is not used, and the ranges are checked in turn; for example, 19 February
            // gives Pisces, 18 February gives Aquarius, and 29 February also gives Pisces. A month
            // outside 1 to 12 matches no range.
            try
            {

                // Aries - 21st March to 19th April
                if ((aiMonth == 3 && aiDay >= 21) || (aiMonth == 4 && aiDay <= 19))
                {
                    return "Aries";
                }

                // Taurus - 20th April to 20th May
                else if ((aiMonth == 4 && aiDay >= 20) || (aiMonth == 5 && aiDay <= 20))
                {
                    return "Taurus";
                }

                // Gemini - 21st May to 20th June
                else if ((aiMonth == 5 && aiDay >= 21) || (aiMonth == 6 && aiDay <= 20))
                {
                    return "Gemini";
                }

                // Cancer - 21st June to 22nd July
                else if ((aiMonth == 6 && aiDay >= 21) || (aiMonth == 7 && aiDay <= 22))
                {
                    return "Cancer";
                }

                // Leo - 23rd July to 22nd Aug
                else if ((aiMonth == 7 && aiDay >= 23) || (aiMonth == 8 && aiDay <= 22))
                {
                    return "Leo";
                }

                // Virgo - 23rd Aug to 22nd Sept
                else if ((aiMonth == 8 && aiDay >= 23) || (aiMonth == 9 && aiDay <= 22))
                {
                    return "Virgo";
                }

                // Libra - 23rd Sept to 22nd Oct
                else if ((aiMonth == 9 && aiDay >= 23) || (aiMonth == 10 && aiDay <= 22))
                {
                    return "Libra";
                }

                // Scorpio - 23rd Oct to 21st Nov
                else if ((aiMonth == 10 && aiDay >= 23) || (aiMonth == 11 && aiDay <= 21))
                {
                    return "Scorpio";
                }

                // Sagittarius - 22nd Nov to 21st Dec
                else if ((aiMonth == 11 && aiDay >= 22) || (aiMonth == 12 && aiDay <= 21))
                {
                    return "Sagittarius";
                }

                // Capricorn - 22nd Dec to 19th Jan
                else if ((aiMonth == 12 && aiDay >= 22) || (aiMonth == 1 && aiDay <= 19))
                {
                    return "Capricorn";
                }

                // Aquarius - 20th Jan to 18th Feb
                else if ((aiMonth == 1 && aiDay >= 20) || (aiMonth == 2 && aiDay <= 18))
                {
                    return "Aquarius";
                }

                // Pisces - 19th Feb to 20th Mar
                else if ((aiMonth == 2 && aiDay >= 19) || (aiMonth == 3 && aiDay <= 20))
                {
                    return "Pisces";
                }
            }
            catch (Exception excep)
            {
                string aMessage = excep.Message.ToString();
            }
            // Reached for dates no range covers and after an exception.
            return string.Empty;
        }

        #endregion clsZodiacFunctions
    }
}
