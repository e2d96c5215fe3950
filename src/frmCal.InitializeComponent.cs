/*
 * Creates and lays out the calendar form's panels, buttons, menus, context menus, timer and file
 * watcher, and connects their events to handlers.
 */
using System;  
using System.Collections.Generic; 
using System.ComponentModel;  
using System.Drawing;  
using System.IO;
using System.Windows.Forms; 


namespace cal 
{  
    public partial class frmCal : System.Windows.Forms.Form 
    {  
        /// <summary>
        /// Changed events for .txt files are raised on the form's thread, because
        /// SynchronizingObject is set to the form.
        /// </summary>
        private void InitializeComponent() 
        {
            this.components = new System.ComponentModel.Container(); 
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCal));
            this.pBottom = new System.Windows.Forms.Panel();
            this.btnShoppingList = new System.Windows.Forms.Button();
            this.lblInfo = new System.Windows.Forms.Label();
            this.btnTodo = new System.Windows.Forms.Button();
            this.btnAddressBook = new System.Windows.Forms.Button();
            this.pTop = new System.Windows.Forms.Panel();
            this.txtHighlight = new System.Windows.Forms.TextBox();
            this.lblHighlight = new System.Windows.Forms.Label();
            this.picRedButton = new System.Windows.Forms.PictureBox();
            this.picJournalTemplateNew = new System.Windows.Forms.PictureBox();
            this.picJournalTemplate = new System.Windows.Forms.PictureBox();
            this.cboDocuments = new System.Windows.Forms.ComboBox();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnFind = new System.Windows.Forms.Button();
            this.btnNextMonth = new System.Windows.Forms.Button();
            this.btnPrevMonth = new System.Windows.Forms.Button();
            this.btnToday = new System.Windows.Forms.Button();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAddressBook = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAnniversaries = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBirthdays = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHolidays = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuShoppingList = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTodoList = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuDocuments = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPrintMainMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPrintCalendar = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPrintDaySheet = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFind = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuRefresh = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuGoto = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuGotoPreviousYear = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuGotoPreviousMonth = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuToday = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuNextMonth = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuNextYear = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuGotoMonthYear = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTools = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOrderLicense = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEnterLicenseNumber = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSeparatorLicense = new System.Windows.Forms.ToolStripSeparator();
            this.mnuReadme = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.pBackground = new System.Windows.Forms.Panel();
            this.pMain1 = new System.Windows.Forms.Panel();
            this.pMain2 = new System.Windows.Forms.Panel();
            this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
            this.mnuItem = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuItemCut = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemSep1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuLinkedData = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemSep1_5 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuItemHilight = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemSep2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuItemComplete = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemSep3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuItemMoveUncompleted = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuJournal = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuDeleteJournal = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOpenJournal = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPanel = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuPanelPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMRU = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuRemoveMRU = new System.Windows.Forms.ToolStripMenuItem();
            this.mnutemp = new System.Windows.Forms.ToolStripMenuItem();
            this.timerHighlight = new System.Windows.Forms.Timer(this.components);
            this.fileSystemWatcher1 = new System.IO.FileSystemWatcher();
            this.pBottom.SuspendLayout();
            this.pTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picRedButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picJournalTemplateNew)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picJournalTemplate)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.pBackground.SuspendLayout();
            this.mnuItem.SuspendLayout();
            this.mnuJournal.SuspendLayout();
            this.mnuPanel.SuspendLayout();
            this.mnuMRU.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fileSystemWatcher1)).BeginInit();
            this.SuspendLayout();
            // 
            // pBottom
            // 
            this.pBottom.Controls.Add(this.lblInfo);
            this.pBottom.Controls.Add(this.btnShoppingList);
            this.pBottom.Controls.Add(this.btnTodo);
            this.pBottom.Controls.Add(this.btnAddressBook);
            this.pBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pBottom.Location = new System.Drawing.Point(0, 661);
            this.pBottom.Name = "pBottom";
            this.pBottom.Size = new System.Drawing.Size(1016, 32);
            this.pBottom.TabIndex = 1;
            // 
            // btnShoppingList
            // 
            this.btnShoppingList.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnShoppingList.Image = global::cal.Properties.Resources.grocery;
            this.btnShoppingList.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnShoppingList.Location = new System.Drawing.Point(113, 4);
            this.btnShoppingList.Name = "btnShoppingList";
            this.btnShoppingList.Size = new System.Drawing.Size(101, 23);
            this.btnShoppingList.TabIndex = 98;
            this.btnShoppingList.TabStop = false;
            this.btnShoppingList.Text = "Shopping List";
            this.btnShoppingList.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnShoppingList.UseVisualStyleBackColor = true;
            this.btnShoppingList.Click += new System.EventHandler(this.btnShoppingList_Click);
            // 
            // lblInfo
            // 
            this.lblInfo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblInfo.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblInfo.ForeColor = System.Drawing.Color.Green;
            this.lblInfo.Location = new System.Drawing.Point(726, 0);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Padding = new System.Windows.Forms.Padding(0, 10, 6, 0);
            this.lblInfo.Size = new System.Drawing.Size(290, 32);
            this.lblInfo.TabIndex = 0;
            this.lblInfo.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblInfo.Click += new System.EventHandler(this.lblInfo_Click);
            // 
            // btnTodo
            // 
            this.btnTodo.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnTodo.Image = global::cal.Properties.Resources.List_NumberedHS;
            this.btnTodo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTodo.Location = new System.Drawing.Point(220, 4);
            this.btnTodo.Name = "btnTodo";
            this.btnTodo.Size = new System.Drawing.Size(78, 23);
            this.btnTodo.TabIndex = 99;
            this.btnTodo.TabStop = false;
            this.btnTodo.Text = "Todo List";
            this.btnTodo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnTodo.UseVisualStyleBackColor = true;
            this.btnTodo.Click += new System.EventHandler(this.btnTodo_Click);
            // 
            // btnAddressBook
            // 
            this.btnAddressBook.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnAddressBook.Image = global::cal.Properties.Resources.book_addressHS;
            this.btnAddressBook.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddressBook.Location = new System.Drawing.Point(6, 4);
            this.btnAddressBook.Name = "btnAddressBook";
            this.btnAddressBook.Size = new System.Drawing.Size(101, 23);
            this.btnAddressBook.TabIndex = 96;
            this.btnAddressBook.TabStop = false;
            this.btnAddressBook.Text = "Address Book";
            this.btnAddressBook.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAddressBook.UseVisualStyleBackColor = true;
            this.btnAddressBook.Click += new System.EventHandler(this.btnAddressBook_Click);
            // 
            // pTop
            // 
            this.pTop.Controls.Add(this.txtHighlight);
            this.pTop.Controls.Add(this.lblHighlight);
            this.pTop.Controls.Add(this.picRedButton);
            this.pTop.Controls.Add(this.picJournalTemplateNew);
            this.pTop.Controls.Add(this.picJournalTemplate);
            this.pTop.Controls.Add(this.cboDocuments);
            this.pTop.Controls.Add(this.btnPrint);
            this.pTop.Controls.Add(this.btnFind);
            this.pTop.Controls.Add(this.btnNextMonth);
            this.pTop.Controls.Add(this.btnPrevMonth);
            this.pTop.Controls.Add(this.btnToday);
            this.pTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pTop.Location = new System.Drawing.Point(0, 24);
            this.pTop.Name = "pTop";
            this.pTop.Size = new System.Drawing.Size(1016, 32);
            this.pTop.TabIndex = 2;
            // 
            // txtHighlight
            // 
            this.txtHighlight.Location = new System.Drawing.Point(258, 5);
            this.txtHighlight.MaxLength = 512;
            this.txtHighlight.Name = "txtHighlight";
            this.txtHighlight.Size = new System.Drawing.Size(62, 20);
            this.txtHighlight.TabIndex = 6;
            this.txtHighlight.TextChanged += new System.EventHandler(this.txtHighlight_TextChanged);
            this.txtHighlight.Enter += new System.EventHandler(this.txtHighlight_Enter);
            this.txtHighlight.Leave += new System.EventHandler(this.txtHighlight_Leave);
            // 
            // lblHighlight
            // 
            this.lblHighlight.AutoSize = true;
            this.lblHighlight.BackColor = System.Drawing.Color.Yellow;
            this.lblHighlight.Location = new System.Drawing.Point(201, 9);
            this.lblHighlight.Name = "lblHighlight";
            this.lblHighlight.Size = new System.Drawing.Size(51, 13);
            this.lblHighlight.TabIndex = 17;
            this.lblHighlight.Text = "Highlight:";
            // 
            // picRedButton
            // 
            this.picRedButton.Image = ((System.Drawing.Image)(resources.GetObject("picRedButton.Image")));
            this.picRedButton.Location = new System.Drawing.Point(531, 8);
            this.picRedButton.Name = "picRedButton";
            this.picRedButton.Size = new System.Drawing.Size(16, 16);
            this.picRedButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picRedButton.TabIndex = 16;
            this.picRedButton.TabStop = false;
            this.picRedButton.Visible = false;
            // 
            // picJournalTemplateNew
            // 
            this.picJournalTemplateNew.Image = global::cal.Properties.Resources.Book_angleHS;
            this.picJournalTemplateNew.Location = new System.Drawing.Point(491, 8);
            this.picJournalTemplateNew.Name = "picJournalTemplateNew";
            this.picJournalTemplateNew.Size = new System.Drawing.Size(16, 16);
            this.picJournalTemplateNew.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picJournalTemplateNew.TabIndex = 15;
            this.picJournalTemplateNew.TabStop = false;
            this.picJournalTemplateNew.Visible = false;
            // 
            // picJournalTemplate
            // 
            this.picJournalTemplate.Image = global::cal.Properties.Resources.Book_openHS;
            this.picJournalTemplate.Location = new System.Drawing.Point(509, 8);
            this.picJournalTemplate.Name = "picJournalTemplate";
            this.picJournalTemplate.Size = new System.Drawing.Size(16, 16);
            this.picJournalTemplate.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picJournalTemplate.TabIndex = 14;
            this.picJournalTemplate.TabStop = false;
            this.picJournalTemplate.Visible = false;
            // 
            // cboDocuments
            // 
            this.cboDocuments.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cboDocuments.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboDocuments.DropDownHeight = 500;
            this.cboDocuments.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDocuments.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cboDocuments.FormattingEnabled = true;
            this.cboDocuments.IntegralHeight = false;
            this.cboDocuments.Location = new System.Drawing.Point(328, 4);
            this.cboDocuments.MaxDropDownItems = 30;
            this.cboDocuments.Name = "cboDocuments";
            this.cboDocuments.Size = new System.Drawing.Size(61, 21);
            this.cboDocuments.TabIndex = 6;
            this.cboDocuments.TabStop = false;
            this.cboDocuments.SelectedIndexChanged += new System.EventHandler(this.cboDocuments_SelectedIndexChanged);
            // 
            // btnPrint
            // 
            this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnPrint.Image = global::cal.Properties.Resources.PrintHS;
            this.btnPrint.Location = new System.Drawing.Point(166, 4);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(28, 23);
            this.btnPrint.TabIndex = 4;
            this.btnPrint.TabStop = false;
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnFind
            // 
            this.btnFind.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnFind.Image = global::cal.Properties.Resources.ZoomHS;
            this.btnFind.Location = new System.Drawing.Point(132, 4);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(28, 23);
            this.btnFind.TabIndex = 3;
            this.btnFind.TabStop = false;
            this.btnFind.UseVisualStyleBackColor = true;
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            // 
            // btnNextMonth
            // 
            this.btnNextMonth.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnNextMonth.Image = global::cal.Properties.Resources.DataContainer_MoveNextHS;
            this.btnNextMonth.Location = new System.Drawing.Point(98, 4);
            this.btnNextMonth.Name = "btnNextMonth";
            this.btnNextMonth.Size = new System.Drawing.Size(28, 23);
            this.btnNextMonth.TabIndex = 2;
            this.btnNextMonth.TabStop = false;
            this.btnNextMonth.UseVisualStyleBackColor = true;
            this.btnNextMonth.Click += new System.EventHandler(this.btnNextMonth_Click);
            // 
            // btnPrevMonth
            // 
            this.btnPrevMonth.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnPrevMonth.Image = global::cal.Properties.Resources.DataContainer_MovePreviousHS;
            this.btnPrevMonth.Location = new System.Drawing.Point(6, 4);
            this.btnPrevMonth.Name = "btnPrevMonth";
            this.btnPrevMonth.Size = new System.Drawing.Size(28, 23);
            this.btnPrevMonth.TabIndex = 0;
            this.btnPrevMonth.TabStop = false;
            this.btnPrevMonth.UseVisualStyleBackColor = true;
            this.btnPrevMonth.Click += new System.EventHandler(this.btnPrevMonth_Click);
            // 
            // btnToday
            // 
            this.btnToday.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnToday.Location = new System.Drawing.Point(40, 4);
            this.btnToday.Name = "btnToday";
            this.btnToday.Size = new System.Drawing.Size(52, 23);
            this.btnToday.TabIndex = 1;
            this.btnToday.TabStop = false;
            this.btnToday.Text = "&Today";
            this.btnToday.UseVisualStyleBackColor = true;
            this.btnToday.Click += new System.EventHandler(this.btnToday_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile,
            this.mnuPrintMainMenu,
            this.mnuEdit,
            this.mnuGoto,
            this.mnuTools,
            this.mnuHelp});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1016, 24);
            this.menuStrip1.TabIndex = 3;
            // 
            // mnuFile
            // 
            this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuAddressBook,
            this.mnuAnniversaries,
            this.mnuBirthdays,
            this.mnuHolidays,
            this.mnuShoppingList,
            this.mnuTodoList,
            this.toolStripSeparator3,
            this.mnuDocuments,
            this.toolStripSeparator1,
            this.mnuExit});
            this.mnuFile.Name = "mnuFile";
            this.mnuFile.Size = new System.Drawing.Size(35, 20);
            this.mnuFile.Text = "&File";
            // 
            // mnuAddressBook
            // 
            this.mnuAddressBook.Name = "mnuAddressBook";
            this.mnuAddressBook.Size = new System.Drawing.Size(162, 22);
            this.mnuAddressBook.Text = "Address Book...";
            this.mnuAddressBook.Click += new System.EventHandler(this.mnuAddressBook_Click_1);
            // 
            // mnuAnniversaries
            // 
            this.mnuAnniversaries.Name = "mnuAnniversaries";
            this.mnuAnniversaries.Size = new System.Drawing.Size(162, 22);
            this.mnuAnniversaries.Text = "Anniversaries...";
            this.mnuAnniversaries.Click += new System.EventHandler(this.mnuAnniversaries_Click);
            // 
            // mnuBirthdays
            // 
            this.mnuBirthdays.Name = "mnuBirthdays";
            this.mnuBirthdays.Size = new System.Drawing.Size(162, 22);
            this.mnuBirthdays.Text = "Birthdays...";
            this.mnuBirthdays.Click += new System.EventHandler(this.mnuBirthdays_Click_1);
            // 
            // mnuHolidays
            // 
            this.mnuHolidays.Name = "mnuHolidays";
            this.mnuHolidays.Size = new System.Drawing.Size(162, 22);
            this.mnuHolidays.Text = "Holidays...";
            this.mnuHolidays.Click += new System.EventHandler(this.mnuHolidays_Click);
            // 
            // mnuShoppingList
            // 
            this.mnuShoppingList.Name = "mnuShoppingList";
            this.mnuShoppingList.Size = new System.Drawing.Size(162, 22);
            this.mnuShoppingList.Text = "Shopping List...";
            this.mnuShoppingList.Click += new System.EventHandler(this.mnuShoppingList_Click);
            // 
            // mnuTodoList
            // 
            this.mnuTodoList.Name = "mnuTodoList";
            this.mnuTodoList.Size = new System.Drawing.Size(162, 22);
            this.mnuTodoList.Text = "Todo List...";
            this.mnuTodoList.Click += new System.EventHandler(this.mnuTodoList_Click_1);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(159, 6);
            // 
            // mnuDocuments
            // 
            this.mnuDocuments.Name = "mnuDocuments";
            this.mnuDocuments.Size = new System.Drawing.Size(162, 22);
            this.mnuDocuments.Text = "Documents";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(159, 6);
            // 
            // mnuExit
            // 
            this.mnuExit.Name = "mnuExit";
            this.mnuExit.Size = new System.Drawing.Size(162, 22);
            this.mnuExit.Text = "Exit";
            this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
            // 
            // mnuPrintMainMenu
            // 
            this.mnuPrintMainMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuPrintCalendar,
            this.mnuPrintDaySheet});
            this.mnuPrintMainMenu.Name = "mnuPrintMainMenu";
            this.mnuPrintMainMenu.Size = new System.Drawing.Size(41, 20);
            this.mnuPrintMainMenu.Text = "&Print";
            // 
            // mnuPrintCalendar
            // 
            this.mnuPrintCalendar.Name = "mnuPrintCalendar";
            this.mnuPrintCalendar.Size = new System.Drawing.Size(210, 22);
            this.mnuPrintCalendar.Text = "Print Calendar...";
            this.mnuPrintCalendar.Click += new System.EventHandler(this.mnuPrintCalendar_Click);
            // 
            // mnuPrintDaySheet
            // 
            this.mnuPrintDaySheet.Name = "mnuPrintDaySheet";
            this.mnuPrintDaySheet.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this.mnuPrintDaySheet.Size = new System.Drawing.Size(210, 22);
            this.mnuPrintDaySheet.Text = "Print Day Sheet...";
            this.mnuPrintDaySheet.Click += new System.EventHandler(this.mnuPrintDaySheet_Click);
            // 
            // mnuEdit
            // 
            this.mnuEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFind,
            this.toolStripSeparator2,
            this.mnuRefresh});
            this.mnuEdit.Name = "mnuEdit";
            this.mnuEdit.Size = new System.Drawing.Size(37, 20);
            this.mnuEdit.Text = "&Edit";
            // 
            // mnuFind
            // 
            this.mnuFind.Name = "mnuFind";
            this.mnuFind.ShortcutKeys = System.Windows.Forms.Keys.F3;
            this.mnuFind.Size = new System.Drawing.Size(142, 22);
            this.mnuFind.Text = "Find...";
            this.mnuFind.Click += new System.EventHandler(this.mnuFind_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(139, 6);
            // 
            // mnuRefresh
            // 
            this.mnuRefresh.Name = "mnuRefresh";
            this.mnuRefresh.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.mnuRefresh.Size = new System.Drawing.Size(142, 22);
            this.mnuRefresh.Text = "Refresh";
            this.mnuRefresh.Click += new System.EventHandler(this.mnuRefresh_Click);
            // 
            // mnuGoto
            // 
            this.mnuGoto.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuGotoPreviousYear,
            this.mnuGotoPreviousMonth,
            this.mnuToday,
            this.mnuNextMonth,
            this.mnuNextYear,
            this.toolStripSeparator6,
            this.mnuGotoMonthYear});
            this.mnuGoto.Name = "mnuGoto";
            this.mnuGoto.Size = new System.Drawing.Size(42, 20);
            this.mnuGoto.Text = "&Goto";
            // 
            // mnuGotoPreviousYear
            // 
            this.mnuGotoPreviousYear.Name = "mnuGotoPreviousYear";
            this.mnuGotoPreviousYear.ShortcutKeyDisplayString = "Ctrl+PgUp";
            this.mnuGotoPreviousYear.Size = new System.Drawing.Size(218, 22);
            this.mnuGotoPreviousYear.Text = "Previous Year";
            this.mnuGotoPreviousYear.Click += new System.EventHandler(this.mnuGotoPreviousYear_Click);
            // 
            // mnuGotoPreviousMonth
            // 
            this.mnuGotoPreviousMonth.Name = "mnuGotoPreviousMonth";
            this.mnuGotoPreviousMonth.ShortcutKeyDisplayString = "PgUp";
            this.mnuGotoPreviousMonth.Size = new System.Drawing.Size(218, 22);
            this.mnuGotoPreviousMonth.Text = "Previous Month";
            this.mnuGotoPreviousMonth.Click += new System.EventHandler(this.mnuGotoPreviousMonth_Click);
            // 
            // mnuToday
            // 
            this.mnuToday.Name = "mnuToday";
            this.mnuToday.ShortcutKeyDisplayString = "T";
            this.mnuToday.Size = new System.Drawing.Size(218, 22);
            this.mnuToday.Text = "Today";
            this.mnuToday.Click += new System.EventHandler(this.mnuToday_Click);
            // 
            // mnuNextMonth
            // 
            this.mnuNextMonth.Name = "mnuNextMonth";
            this.mnuNextMonth.ShortcutKeyDisplayString = "PgDn";
            this.mnuNextMonth.Size = new System.Drawing.Size(218, 22);
            this.mnuNextMonth.Text = "Next Month";
            this.mnuNextMonth.Click += new System.EventHandler(this.mnuNextMonth_Click);
            // 
            // mnuNextYear
            // 
            this.mnuNextYear.Name = "mnuNextYear";
            this.mnuNextYear.ShortcutKeyDisplayString = "Ctrl+PgDn";
            this.mnuNextYear.Size = new System.Drawing.Size(218, 22);
            this.mnuNextYear.Text = "Next Year";
            this.mnuNextYear.Click += new System.EventHandler(this.mnuNextYear_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(215, 6);
            // 
            // mnuGotoMonthYear
            // 
            this.mnuGotoMonthYear.Name = "mnuGotoMonthYear";
            this.mnuGotoMonthYear.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.G)));
            this.mnuGotoMonthYear.Size = new System.Drawing.Size(218, 22);
            this.mnuGotoMonthYear.Text = "Goto Month/Year...";
            this.mnuGotoMonthYear.Click += new System.EventHandler(this.mnuGotoMonthYear_Click_1);
            // 
            // mnuTools
            // 
            this.mnuTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuOptions});
            this.mnuTools.Name = "mnuTools";
            this.mnuTools.Size = new System.Drawing.Size(44, 20);
            this.mnuTools.Text = "&Tools";
            // 
            // mnuOptions
            // 
            this.mnuOptions.Name = "mnuOptions";
            this.mnuOptions.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.mnuOptions.Size = new System.Drawing.Size(174, 22);
            this.mnuOptions.Text = "Options...";
            this.mnuOptions.Click += new System.EventHandler(this.mnuOptions_Click);
            // 
            // mnuHelp
            // 
            this.mnuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuOrderLicense,
            this.mnuEnterLicenseNumber,
            this.mnuSeparatorLicense,
            this.mnuReadme,
            this.mnuAbout});
            this.mnuHelp.Name = "mnuHelp";
            this.mnuHelp.Size = new System.Drawing.Size(40, 20);
            this.mnuHelp.Text = "&Help";
            // 
            // mnuOrderLicense
            // 
            this.mnuOrderLicense.Name = "mnuOrderLicense";
            this.mnuOrderLicense.Size = new System.Drawing.Size(201, 22);
            this.mnuOrderLicense.Text = "Order License...";
            this.mnuOrderLicense.Click += new System.EventHandler(this.mnuOrderLicense_Click);
            // 
            // mnuEnterLicenseNumber
            // 
            this.mnuEnterLicenseNumber.Name = "mnuEnterLicenseNumber";
            this.mnuEnterLicenseNumber.Size = new System.Drawing.Size(201, 22);
            this.mnuEnterLicenseNumber.Text = "Enter License Number...";
            this.mnuEnterLicenseNumber.Click += new System.EventHandler(this.mnuEnterLicenseNumber_Click);
            // 
            // mnuSeparatorLicense
            // 
            this.mnuSeparatorLicense.Name = "mnuSeparatorLicense";
            this.mnuSeparatorLicense.Size = new System.Drawing.Size(198, 6);
            // 
            // mnuReadme
            // 
            this.mnuReadme.Name = "mnuReadme";
            this.mnuReadme.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.mnuReadme.Size = new System.Drawing.Size(201, 22);
            this.mnuReadme.Text = "Read me...";
            this.mnuReadme.Click += new System.EventHandler(this.mnuReadme_Click);
            // 
            // mnuAbout
            // 
            this.mnuAbout.Name = "mnuAbout";
            this.mnuAbout.Size = new System.Drawing.Size(201, 22);
            this.mnuAbout.Text = "About...";
            this.mnuAbout.Click += new System.EventHandler(this.mnuAbout_Click);
            // 
            // pBackground
            // 
            this.pBackground.BackColor = System.Drawing.Color.White;
            this.pBackground.Controls.Add(this.pMain1);
            this.pBackground.Controls.Add(this.pMain2);
            this.pBackground.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pBackground.Location = new System.Drawing.Point(0, 56);
            this.pBackground.Name = "pBackground";
            this.pBackground.Size = new System.Drawing.Size(1016, 605);
            this.pBackground.TabIndex = 3;
            this.pBackground.Resize += new System.EventHandler(this.pBackground_Resize);
            // 
            // pMain1
            // 
            this.pMain1.BackColor = System.Drawing.Color.White;
            this.pMain1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pMain1.Location = new System.Drawing.Point(0, 0);
            this.pMain1.Name = "pMain1";
            this.pMain1.Size = new System.Drawing.Size(1016, 605);
            this.pMain1.TabIndex = 0;
            // 
            // pMain2
            // 
            this.pMain2.BackColor = System.Drawing.Color.White;
            this.pMain2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pMain2.Location = new System.Drawing.Point(0, 0);
            this.pMain2.Name = "pMain2";
            this.pMain2.Size = new System.Drawing.Size(1016, 605);
            this.pMain2.TabIndex = 1;
            // 
            // printPreviewDialog1
            // 
            this.printPreviewDialog1.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.ClientSize = new System.Drawing.Size(400, 300);
            this.printPreviewDialog1.Enabled = true;
            this.printPreviewDialog1.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog1.Icon")));
            this.printPreviewDialog1.Name = "printPreviewDialog1";
            this.printPreviewDialog1.Visible = false;
            // 
            // mnuItem
            // 
            this.mnuItem.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuItemCut,
            this.mnuItemCopy,
            this.mnuItemPaste,
            this.mnuItemSep1,
            this.mnuLinkedData,
            this.mnuItemDelete,
            this.mnuItemSep1_5,
            this.mnuItemHilight,
            this.mnuItemSep2,
            this.mnuItemComplete,
            this.mnuItemSep3,
            this.mnuItemMoveUncompleted});
            this.mnuItem.Name = "mnuItem";
            this.mnuItem.Size = new System.Drawing.Size(222, 204);
            this.mnuItem.Closing += new System.Windows.Forms.ToolStripDropDownClosingEventHandler(this.mnuItem_Closing);
            this.mnuItem.Opening += new System.ComponentModel.CancelEventHandler(this.mnuItem_Opening);
            // 
            // mnuItemCut
            // 
            this.mnuItemCut.Name = "mnuItemCut";
            this.mnuItemCut.Size = new System.Drawing.Size(221, 22);
            this.mnuItemCut.Text = "Cut";
            this.mnuItemCut.Click += new System.EventHandler(this.mnuItemCut_Click);
            // 
            // mnuItemCopy
            // 
            this.mnuItemCopy.Name = "mnuItemCopy";
            this.mnuItemCopy.Size = new System.Drawing.Size(221, 22);
            this.mnuItemCopy.Text = "Copy";
            this.mnuItemCopy.Click += new System.EventHandler(this.mnuItemCopy_Click);
            // 
            // mnuItemPaste
            // 
            this.mnuItemPaste.Enabled = false;
            this.mnuItemPaste.Name = "mnuItemPaste";
            this.mnuItemPaste.Size = new System.Drawing.Size(221, 22);
            this.mnuItemPaste.Text = "Paste";
            this.mnuItemPaste.Click += new System.EventHandler(this.mnuItemPaste_Click);
            // 
            // mnuItemSep1
            // 
            this.mnuItemSep1.Name = "mnuItemSep1";
            this.mnuItemSep1.Size = new System.Drawing.Size(218, 6);
            // 
            // mnuLinkedData
            // 
            this.mnuLinkedData.Name = "mnuLinkedData";
            this.mnuLinkedData.Size = new System.Drawing.Size(221, 22);
            this.mnuLinkedData.Text = "Copy to Clipboard";
            this.mnuLinkedData.Click += new System.EventHandler(this.mnuLinkedData_Click);
            // 
            // mnuItemDelete
            // 
            this.mnuItemDelete.Name = "mnuItemDelete";
            this.mnuItemDelete.Size = new System.Drawing.Size(221, 22);
            this.mnuItemDelete.Text = "Delete";
            this.mnuItemDelete.Click += new System.EventHandler(this.mnuItemDelete_Click);
            // 
            // mnuItemSep1_5
            // 
            this.mnuItemSep1_5.Name = "mnuItemSep1_5";
            this.mnuItemSep1_5.Size = new System.Drawing.Size(218, 6);
            // 
            // mnuItemHilight
            // 
            this.mnuItemHilight.Name = "mnuItemHilight";
            this.mnuItemHilight.Size = new System.Drawing.Size(221, 22);
            this.mnuItemHilight.Text = "Hilight";
            this.mnuItemHilight.Click += new System.EventHandler(this.mnuItemHilight_Click);
            // 
            // mnuItemSep2
            // 
            this.mnuItemSep2.Name = "mnuItemSep2";
            this.mnuItemSep2.Size = new System.Drawing.Size(218, 6);
            // 
            // mnuItemComplete
            // 
            this.mnuItemComplete.Name = "mnuItemComplete";
            this.mnuItemComplete.Size = new System.Drawing.Size(221, 22);
            this.mnuItemComplete.Text = "Complete";
            this.mnuItemComplete.Click += new System.EventHandler(this.mnuItemComplete_Click);
            // 
            // mnuItemSep3
            // 
            this.mnuItemSep3.Name = "mnuItemSep3";
            this.mnuItemSep3.Size = new System.Drawing.Size(218, 6);
            // 
            // mnuItemMoveUncompleted
            // 
            this.mnuItemMoveUncompleted.Name = "mnuItemMoveUncompleted";
            this.mnuItemMoveUncompleted.Size = new System.Drawing.Size(221, 22);
            this.mnuItemMoveUncompleted.Text = "Shift Uncompleted Items >>";
            this.mnuItemMoveUncompleted.Click += new System.EventHandler(this.mnuItemMoveUncompleted_Click);
            // 
            // mnuJournal
            // 
            this.mnuJournal.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuDeleteJournal,
            this.mnuOpenJournal});
            this.mnuJournal.Name = "mnuJournal";
            this.mnuJournal.Size = new System.Drawing.Size(149, 48);
            this.mnuJournal.Opening += new System.ComponentModel.CancelEventHandler(this.mnuJournal_Opening);
            // 
            // mnuDeleteJournal
            // 
            this.mnuDeleteJournal.Name = "mnuDeleteJournal";
            this.mnuDeleteJournal.Size = new System.Drawing.Size(148, 22);
            this.mnuDeleteJournal.Text = "Delete Journal";
            this.mnuDeleteJournal.Click += new System.EventHandler(this.mnuDeleteJournal_Click);
            // 
            // mnuOpenJournal
            // 
            this.mnuOpenJournal.Name = "mnuOpenJournal";
            this.mnuOpenJournal.Size = new System.Drawing.Size(148, 22);
            this.mnuOpenJournal.Text = "Open Journal";
            this.mnuOpenJournal.Click += new System.EventHandler(this.mnuOpenJournal_Click);
            // 
            // mnuPanel
            // 
            this.mnuPanel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuPanelPaste});
            this.mnuPanel.Name = "mnuPanel";
            this.mnuPanel.Size = new System.Drawing.Size(113, 26);
            // 
            // mnuPanelPaste
            // 
            this.mnuPanelPaste.Enabled = false;
            this.mnuPanelPaste.Name = "mnuPanelPaste";
            this.mnuPanelPaste.Size = new System.Drawing.Size(112, 22);
            this.mnuPanelPaste.Text = "Paste";
            this.mnuPanelPaste.Click += new System.EventHandler(this.mnuPanelPaste_Click);
            // 
            // mnuMRU
            // 
            this.mnuMRU.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuRemoveMRU});
            this.mnuMRU.Name = "mnuMRU";
            this.mnuMRU.Size = new System.Drawing.Size(180, 26);
            // 
            // mnuRemoveMRU
            // 
            this.mnuRemoveMRU.Name = "mnuRemoveMRU";
            this.mnuRemoveMRU.Size = new System.Drawing.Size(179, 22);
            this.mnuRemoveMRU.Text = "Remove this button";
            this.mnuRemoveMRU.Click += new System.EventHandler(this.mnuRemoveMRU_Click);
            // 
            // mnutemp
            // 
            this.mnutemp.Name = "mnutemp";
            this.mnutemp.Size = new System.Drawing.Size(152, 22);
            this.mnutemp.Text = "temp";
            // 
            // timerHighlight
            // 
            this.timerHighlight.Interval = 3000;
            this.timerHighlight.Tick += new System.EventHandler(this.timerHighlight_Tick);
            // 
            // fileSystemWatcher1
            // 
            this.fileSystemWatcher1.EnableRaisingEvents = true;
            this.fileSystemWatcher1.Filter = "*.txt";
            this.fileSystemWatcher1.SynchronizingObject = this;
            this.fileSystemWatcher1.Changed += new System.IO.FileSystemEventHandler(this.fileSystemWatcher1_Changed);
            // 
            // frmCal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1016, 693);
            this.Controls.Add(this.pBackground);
            this.Controls.Add(this.pTop);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.pBottom);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip1;
            this.MinimumSize = new System.Drawing.Size(600, 450);
            this.Name = "frmCal";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Calendar";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmCal_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmCal_KeyDown);
            this.pBottom.ResumeLayout(false);
            this.pTop.ResumeLayout(false);
            this.pTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picRedButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picJournalTemplateNew)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picJournalTemplate)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.pBackground.ResumeLayout(false);
            this.mnuItem.ResumeLayout(false);
            this.mnuJournal.ResumeLayout(false);
            this.mnuPanel.ResumeLayout(false);
            this.mnuMRU.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fileSystemWatcher1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    } 
} // namespace cal
