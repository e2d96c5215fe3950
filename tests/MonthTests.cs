/*
 * Tests the month view end to end: reading cal.txt, birthdays, anniversaries and holidays into day
 * cells; creating default files in an empty folder; keyboard and button navigation; resizing;
 * holiday rules; linked data from the address book; options; file watching; and the find dialog.
 * Each test writes data files, starts the form on a fixed date and reads the day cells back
 * through Lines and Line. Tests that change files from outside the form pump messages until the
 * expected line appears.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace cal.Tests
{
	/// <summary>Start, the month view, its data files and moving through it.</summary>
	public class MonthTests : CalTest
	{
		[Fact]
		public void StartsOnTheDataFolderAndDrawsTheMonthsItems()
		{
			// The note line is not drawn, and the April item is not drawn in March. A * marks an
			// item completed and draws it struck out; a ! marks it hilighted and draws it on
			// yellow.
			WriteData("cal.txt",
				"// a note line",
				"3/5/2024 N Dentist",
				"3/6/2024 N Pay rent*",
				"3/8/2024 N Party!",
				"3/7/24 N Buy milk",
				"4/1/2024 N Next month");
			WriteData("birthdays.txt", "3/10/1990 Alice");
			// A ? after the year carries through to the count, shown as #24?.
			WriteData("anniversaries.txt", "3/12/2000? Wedding");

			frmCal cal = Start(2024, 3, 1);

			Assert.Equal("Dormelix Calendar - March 2024 (Unlicensed)", cal.Text);
			Assert.Equal(new[] { "Dentist" }, Lines(cal, 2024, 3, 5));
			Assert.Equal(new[] { "Buy milk" }, Lines(cal, 2024, 3, 7));
			Assert.Equal(new[] { "Alice (#34)" }, Lines(cal, 2024, 3, 10));
			Assert.Equal(new[] { "Wedding (#24?)" }, Lines(cal, 2024, 3, 12));
			Assert.True(Line(cal, 2024, 3, 6, "Pay rent*").Font.Strikeout);
			Assert.Equal(Color.Yellow.ToArgb(), Line(cal, 2024, 3, 8, "Party!").BackColor.ToArgb());
			Assert.Equal("6 total items   4 this month   0kb", Get<Label>(cal, "lblInfo").Text);
		}

		[Fact]
		public void ATwoDigitYearFromFiftyIsInThe1900s()
		{
			// A two-digit 50 is read as 1950.
			WriteData("cal.txt", "12/20/50 N Old note");

			frmCal cal = Start(1950, 12, 1);

			Assert.Equal(new[] { "Old note" }, Lines(cal, 1950, 12, 20));
		}

		[Fact]
		public void ANewDataFolderGetsItsFilesWithSampleHolidays()
		{
			// November is chosen so the sample holidays written into the new holidays.txt show,
			// with Thanksgiving on the 28th in 2024.
			frmCal cal = Start(2024, 11, 1);

			Assert.Equal(string.Empty, ReadData("cal.txt"));
			// Every created file begins with a // line; cal.txt stays empty.
			foreach (string name in new[] { "addressbook.txt", "anniversaries.txt", "birthdays.txt", "holidays.txt", "todo.txt", "shoppinglist.txt", "journal/template.txt" })
				Assert.StartsWith("//", ReadData(name));
			Assert.True(Directory.Exists(Path.Combine(DataPath, "documents")));
			Assert.Equal(new[] { "Thanksgiving" }, Lines(cal, 2024, 11, 28));
			Assert.Equal(new[] { "Day after Thanksgiving" }, Lines(cal, 2024, 11, 29));
		}

		[Fact]
		public void KeysButtonsAndMenusMoveThroughDaysAndMonths()
		{
			frmCal cal = Start(2024, 3, 15);
			// Keys are sent straight to the form's KeyDown handler.
			Action<Keys> key = k => Call(cal, "frmCal_KeyDown", cal, new KeyEventArgs(k));

			// From 15 March 2024: PageDown goes to April 2024, Ctrl+PageUp back a year to April
			// 2023, End to the 30th, and Right stays on the 30th at the month's end. Up then gives
			// the 23rd, and Left the 22nd.
			key(Keys.PageDown);
			Assert.Equal("Dormelix Calendar - April 2024 (Unlicensed)", cal.Text);
			key(Keys.Control | Keys.PageUp);
			Assert.StartsWith("Dormelix Calendar - April 2023", cal.Text);
			key(Keys.End);
			Assert.Equal(30, Get<int>(cal, "d"));
			key(Keys.Right);
			Assert.Equal(30, Get<int>(cal, "d"));
			key(Keys.Up);
			key(Keys.Left);
			Assert.Equal(22, Get<int>(cal, "d"));
			// The selected day is painted in its colour at alpha 225.
			Assert.Equal(Color.FromArgb(225, cal.colorSELECTEDDAYbg).ToArgb(), Day(cal, 2023, 4, 22).BackColor.ToArgb());
			// Home goes to the 1st, and Down adds 7, giving the 8th.
			key(Keys.Home);
			key(Keys.Down);
			Assert.Equal(8, Get<int>(cal, "d"));
			// Ctrl+End gives December 2023. Ctrl+PageDown, the previous-month button and the
			// next-year menu then give December 2024, November 2024 and November 2025.
			key(Keys.Control | Keys.End);
			Assert.StartsWith("Dormelix Calendar - December 2023", cal.Text);
			key(Keys.Control | Keys.PageDown);
			Get<Button>(cal, "btnPrevMonth").PerformClick();
			Get<ToolStripMenuItem>(cal, "mnuNextYear").PerformClick();
			Assert.StartsWith("Dormelix Calendar - November 2025", cal.Text);
			key(Keys.Control | Keys.Home);
			Assert.StartsWith("Dormelix Calendar - January 2025", cal.Text);
			// T returns to today's month and day, so this check reads the clock.
			key(Keys.T);
			Assert.StartsWith("Dormelix Calendar - " + DateTime.Now.ToString("MMMM yyyy"), cal.Text);
			Assert.Equal(DateTime.Now.Day, Get<int>(cal, "d"));
		}

		[Fact]
		public void ResizingTheWindowRedrawsTheMonthAtTheNewSize()
		{
			frmCal cal = Start(2024, 3, 1);
			int width = Day(cal, 2024, 3, 13).Width;

			// 140 extra pixels shared over seven columns widen each day by 20.
			cal.Width += 140;
			Application.DoEvents();

			Assert.Equal(width + 20, Day(cal, 2024, 3, 13).Width);

			// May 2024 has five week rows; the last one takes the pixels the rows leave over.
			Call(cal, "DrawCal", new DateTime(2024, 5, 1));
			// If (surface height - 23) % 5 is r, the form grows by 3 - r, so the remainder becomes
			// 3, and the last row must take those extra pixels down to the surface's bottom.
			cal.Height += 3 - (Surface(cal).Height - 23) % 5;
			Application.DoEvents();
			Assert.Equal(Surface(cal).Height, Day(cal, 2024, 5, 31).Bottom);
		}

		[Fact]
		public void PagingThroughMonthsKeepsTheNumberOfControlsAndTooltips()
		{
			frmCal cal = Start(2024, 3, 1);
			// Counts the nested controls under pBackground plus the tooltips held in both control
			// heaps.
			Func<int> count = () => CountControls(Get<Panel>(cal, "pBackground"))
				+ Get<List<IDisposable>>(cal, "ControlHeap1").FindAll(o => o is ToolTip).Count
				+ Get<List<IDisposable>>(cal, "ControlHeap2").FindAll(o => o is ToolTip).Count;
			// One round trip is made before the baseline is taken, so the baseline starts from the
			// same state the loops return to.
			Call(cal, "Goto_NextMonth");
			Call(cal, "Goto_PreviousMonth");
			int before = count();
			// Twenty-five months forward and back return to March 2024. Equal counts show that
			// each redraw removes the old cells and tooltips.
			for (int i = 0; i < 25; i++) Call(cal, "Goto_NextMonth");
			for (int i = 0; i < 25; i++) Call(cal, "Goto_PreviousMonth");
			Assert.StartsWith("Dormelix Calendar - March 2024", cal.Text);
			Assert.Equal(before, count());
		}

		/// <summary>
		/// Counts all descendants of parent, not parent itself.
		/// </summary>
		private static int CountControls(Control parent)
		{
			int n = parent.Controls.Count;
			foreach (Control c in parent.Controls) n += CountControls(c);
			return n;
		}

		[Fact]
		public void HolidaysOfEachTypeFallOnTheirDays()
		{
			// Type 1 gives month and day. Type 2 gives month, week (99 for the last) and weekday,
			// so 11,4,4 is the fourth Thursday. Type 3 gives the first given weekday after or
			// before a named holiday. Type 4 lists dates. A name may contain commas. The unknown
			// type, the unknown direction and the unreadable month are dropped, leaving 7.
			WriteData("holidays.txt",
				"// types 1 to 4",
				"1,12,25,Christmas Day",
				"1,7,4,Independence Day, USA",
				"2,11,4,4,Thanksgiving",
				"2,5,99,1,Memorial Day",
				"3,after,Thanksgiving,5,Day after Thanksgiving",
				"3,before,Christmas Day,0,Sunday before Christmas",
				"4,4/20/2025 3/31/24,Easter",
				"5,1,1,Unknown type",
				"3,around,Christmas Day,0,Unknown direction",
				"1,x,1,Unreadable");
			frmCal cal = Start(2024, 3, 1);
			// Resets the display flags before each lookup, so every query starts from the same
			// state.
			Func<int, int, int, string> holiday = (yy, mm, dd) =>
			{
				Call(cal, "ResetHolidayDisplayFlags");
				return (string)Call(cal, "GetHolidayName", yy, mm, dd);
			};

			Assert.Equal("Christmas Day", holiday(2024, 12, 25));
			Assert.Equal("Independence Day, USA", holiday(2024, 7, 4));
			Assert.Equal("Thanksgiving", holiday(2024, 11, 28));
			Assert.Equal("Memorial Day", holiday(2024, 5, 27));
			Assert.Equal("Day after Thanksgiving", holiday(2024, 11, 29));
			Assert.Equal("Sunday before Christmas", holiday(2024, 12, 22));
			Assert.Equal("Easter", holiday(2024, 3, 31));
			Assert.Equal("Easter", holiday(2025, 4, 20));
			// The type 5 line was dropped, so 1 January has no name.
			Assert.Null(holiday(2024, 1, 1));
			Assert.Equal(7, Get<List<clsHoliday>>(cal, "Holidays").Count);
			Assert.Equal(new[] { "Easter" }, Lines(cal, 2024, 3, 31));
		}

		[Fact]
		public void BirthdaysAndAnniversariesShowTheirYearsOnTheirDay()
		{
			// A 29 February birthday shows on the 28th in a non-leap year, and a birth in the
			// shown year reads (Born). The bad line and the commented line are not loaded, which
			// leaves 2.
			WriteData("birthdays.txt", "2/29/1980? Sam", "2/3/2023 Baby", "bad line", "// 2/4/2000 Comment");
			WriteData("anniversaries.txt", "2/3/2023 Moved", "2/4/1999 Married");
			frmCal cal = Start(2023, 2, 1);

			Assert.Equal(new[] { "Sam (#43?)" }, Lines(cal, 2023, 2, 28));
			Assert.Equal(new[] { "Baby (Born)", "Moved (Occurred)" }, Lines(cal, 2023, 2, 3));
			Assert.Equal(new[] { "Married (#24)" }, Lines(cal, 2023, 2, 4));
			Assert.Equal(2, Get<List<clsBirthday>>(cal, "Birthdays").Count);
			Call(cal, "DrawCal", new DateTime(2024, 2, 1));
			// In leap year 2024, Sam is back on the 29th with #44?.
			Assert.Equal(new[] { "Sam (#44?)" }, Lines(cal, 2024, 2, 29));
		}

		[Fact]
		public void AnItemWithAKeywordGetsTheLinkedDataButton()
		{
			// Bracketed keywords are comma-separated, a quoted one is a phrase, and a blank line
			// ends an entry, so Not part of any entry belongs to no entry.
			WriteData("addressbook.txt",
				"// address book",
				"[BOB, \"car wash\"]",
				"Bob Smith",
				"555-0100",
				"",
				"Not part of any entry",
				"[ann]",
				"Ann Jones");
			WriteData("cal.txt", "3/5/2024 N Call Bob today", "3/6/2024 N Book the carwash", "3/7/2024 N Bobby visits", "3/8/2024 N Ann and Bob");
			frmCal cal = Start(2024, 3, 1);
			Func<int, PictureBox> button = dd =>
			{
				foreach (Control c in Day(cal, 2024, 3, dd).Controls)
					if (c.Name.StartsWith("pic_redbutton_")) return (PictureBox)c;
				return null;
			};

			// Book the carwash and Bobby visits get no button, although Bob and car wash are
			// keywords.
			Assert.Null(button(6));
			Assert.Null(button(7));
			string copied = null;
			// The button copies the entry to the clipboard and shows it in a message box, with the
			// bracket line lowercased.
			WithDialogs(() => Call(button(5), "OnClick", EventArgs.Empty), box => { copied = MessageText(box); box.Close(); });
			Assert.Equal("[bob]\r\nBob Smith\r\n555-0100", copied);
			Assert.Equal(copied, Clipboard.GetText());
			// Two matching entries are joined with a blank line between them.
			Assert.Equal(new[] { "[bob]", "Bob Smith", "555-0100", "", "[ann]", "Ann Jones" }, (string[])Call(cal, "GetLinkedData", "Ann and Bob"));
			// A phrase match in other casing starts the result with the phrase instead of the
			// bracket line.
			Assert.Equal(new[] { "car wash", "Bob Smith", "555-0100" }, (string[])Call(cal, "GetLinkedData", "Go to the CAR WASHER"));
		}

		[Fact]
		public void OptionsChosenInTheDialogApplyAtOnceAndAfterARestart()
		{
			WriteData("holidays.txt", "1,12,25,Christmas Day");
			frmCal cal = Start(2024, 12, 1);
			Assert.Equal(new[] { "Christmas Day" }, Lines(cal, 2024, 12, 25));

			WithDialogs(() => Get<ToolStripMenuItem>(cal, "mnuOptions").PerformClick(), dialog =>
			{
				// Any other dialog opened meanwhile is closed unchanged.
				if (!(dialog is frmOptions)) { dialog.Close(); return; }
				Get<Label>(dialog, "lblColorDAY").BackColor = Color.Khaki;
				Get<CheckBox>(dialog, "chkHolidays").Checked = false;
				// Index 3 of the to-do box is saved as 36 rows.
				Get<ComboBox>(dialog, "cboTodoListItems").SelectedIndex = 3;
				Press(dialog, "OK");
			});

			Assert.Equal(Color.Khaki.ToArgb(), cal.colorDAYbg.ToArgb());
			Assert.Empty(Lines(cal, 2024, 12, 25));
			// A day cell uses the chosen colour at alpha 125.
			Assert.Equal(Color.FromArgb(125, Color.Khaki).ToArgb(), Day(cal, 2024, 12, 24).BackColor.ToArgb());

			frmCal again = Start();
			Assert.Equal(Color.Khaki.ToArgb(), again.colorDAYbg.ToArgb());
			Assert.False(again.blnShowHoliday);
			Assert.Equal(36, again.intPrintTodoList);
			Assert.Equal(DataPath, GetGlobal("DataPath_Data"));
		}

		[Fact]
		public void ANewDataPathInOptionsShowsAndWatchesThatFoldersFiles()
		{
			WriteData("holidays.txt", "1,3,9,Old Day");
			WriteData("other/holidays.txt", "1,3,10,New Day");
			frmCal cal = Start(2024, 3, 1);
			Assert.Equal(new[] { "Old Day" }, Lines(cal, 2024, 3, 9));

			WithDialogs(() => Get<ToolStripMenuItem>(cal, "mnuOptions").PerformClick(), dialog =>
			{
				if (!(dialog is frmOptions)) { dialog.Close(); return; }
				// Switching the folder reloads the holidays from the new folder.
				Get<TextBox>(dialog, "txtDataPath").Text = Path.Combine(DataPath, "other");
				Press(dialog, "OK");
			});
			Assert.Empty(Lines(cal, 2024, 3, 9));
			Assert.Equal(new[] { "New Day" }, Lines(cal, 2024, 3, 10));

			// Files in the new folder are watched, so this later write shows up once messages are
			// pumped.
			WriteData("other/birthdays.txt", "3/11/2000 Zed");
			Pump(() => Lines(cal, 2024, 3, 11).Count > 0);
			Assert.Equal(new[] { "Zed (#24)" }, Lines(cal, 2024, 3, 11));
		}

		[Fact]
		public void TypingInTheHighlightBoxMarksMatchingItems()
		{
			WriteData("cal.txt", "3/5/2024 N Buy milk", "3/5/2024 N Call Ann");
			frmCal cal = Start(2024, 3, 1);

			Get<TextBox>(cal, "txtHighlight").Text = "MILK";

			Assert.Equal(Color.Yellow.ToArgb(), Line(cal, 2024, 3, 5, "Buy milk").BackColor.ToArgb());
			Assert.NotEqual(Color.Yellow.ToArgb(), Line(cal, 2024, 3, 5, "Call Ann").BackColor.ToArgb());
		}

		[Fact]
		public void ChangingADataFileFromOutsideRedrawsTheMonth()
		{
			frmCal cal = Start(2024, 3, 1);
			WriteData("birthdays.txt", "3/9/2000 Zed");

			// The change arrives outside this call, so messages are pumped until the redraw shows
			// the line.
			Pump(() => Lines(cal, 2024, 3, 9).Count > 0);

			Assert.Equal(new[] { "Zed (#24)" }, Lines(cal, 2024, 3, 9));
		}

		[Fact]
		public void ReadersReadAgainOnlyWhenTheFileChanges()
		{
			WriteData("holidays.txt", "1,3,9,First");
			string file = Path.Combine(DataPath, "holidays.txt");
			// The same fixed timestamp is written back after the content changes, so the reader
			// sees no change and keeps First.
			DateTime written = new DateTime(2020, 1, 1, 12, 0, 0);
			File.SetLastWriteTime(file, written);
			frmCal cal = Start(2024, 3, 1);

			WriteData("holidays.txt", "1,3,9,Second");
			File.SetLastWriteTime(file, written);
			Call(cal, "ReadHolidays");
			Assert.Equal("First", Get<List<clsHoliday>>(cal, "Holidays")[0].HolidayName);

			// Clearing the stored stamp makes the next read load the file again.
			Set(cal, "DateTimeStamp_Holidays", DateTime.MinValue);
			Call(cal, "ReadHolidays");
			Assert.Equal("Second", Get<List<clsHoliday>>(cal, "Holidays")[0].HolidayName);
		}

		[Fact]
		public void FindListsMatchesAndGoesToTheChosenDate()
		{
			WriteData("cal.txt", "// find me not", "7/3/2024 N", "7/4/2024 N Fireworks at the lake", "7/5/2024 N Clean up");
			WriteData("todo.txt", "Buy lake permit");
			string editor = Recorder("editor");
			WriteData("options.txt", "Notepad.exe = " + editor);
			frmCal cal = Start(2024, 3, 1);
			// anniversaries.txt is deleted after start, and the search still gives no message for
			// it.
			File.Delete(Path.Combine(DataPath, "anniversaries.txt"));
			List<string> messages = new List<string>();
			int rows = 0;

			WithDialogs(() => Get<Button>(cal, "btnFind").PerformClick(), dialog =>
			{
				TextBox text = Get<TextBox>(dialog, "txtFind");
				DataGridView grid = Get<DataGridView>(dialog, "gridFound");
				Action find = () => WithDialogs(() => Press(dialog, "Find"), box => { messages.Add(MessageText(box)); box.Close(); });
				// Spaces alone count as nothing to find.
				text.Text = "  ";
				find();
				Get<RadioButton>(dialog, "optAll").Checked = true;
				text.Text = "LAKE";
				find();
				rows = grid.Rows.Count;
				Assert.Equal("cal.txt", grid.Rows[0].Cells[0].Value);
				Assert.Equal("todo.txt", grid.Rows[1].Cells[0].Value);
				// With the documents folder gone, the all-files search reports that it cannot
				// search.
				Directory.Delete(Path.Combine(DataPath, "documents"));
				find();
				grid.Rows[1].Selected = true;
				Call(dialog, "gridFound_CellDoubleClick", grid, new DataGridViewCellEventArgs(2, 1));
				grid.ClearSelection();
				grid.Rows[0].Selected = true;
				Call(dialog, "gridFound_CellDoubleClick", grid, new DataGridViewCellEventArgs(2, 0));
			});

			Assert.Equal(2, messages.Count);
			Assert.Equal("Enter something to find.", messages[0]);
			Assert.StartsWith("Cannot search for 'LAKE'.", messages[1]);
			Assert.Equal(2, rows);
			Assert.StartsWith("Dormelix Calendar - July 2024", cal.Text);
			Assert.Equal(4, Get<int>(cal, "d"));
			// The form must be enabled again once the dialog is done.
			Assert.True(cal.Enabled);
			Assert.Equal(new[] { Path.Combine(DataPath, "todo.txt") }, Started(editor, 1));
		}
	}
}
