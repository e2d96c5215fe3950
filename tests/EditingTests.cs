/*
 * Tests the ways items in cal.txt change from the month view: the day dialog, the single-item
 * actions behind the item menu, cut and paste through the panel menu, copying linked data,
 * shifting open items to the next day and dropping a dragged label. The assertions read cal.txt
 * back line by line. They show that comment lines and lines for other dates keep their place,
 * while rewritten lines get zero-padded dates. Labels show & as &&, so lookups by label text use
 * the doubled form.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace cal.Tests
{
	/// <summary>The day's dialog, the item menus and dragging items between days.</summary>
	public class EditingTests : CalTest
	{
		[Fact]
		public void TheDaysDialogSavesEachLineForItsDate()
		{
			// The 3/5/24 line has a two-digit year but falls on the same date, so the dialog must
			// load it too.
			WriteData("cal.txt", "// note", "3/5/2024 N Old item", "3/6/2024 N Keep me", "3/5/24 N Two digit");
			frmCal cal = Start(2024, 3, 1);
			string shown = null;

			WithDialogs(() => Call(cal, "EditDay", 2024, 3, 5), dialog =>
			{
				TextBox box = Get<TextBox>(dialog, "txtDayItems");
				shown = box.Text;
				// A line without a date gets the dialog's date, a blank line is dropped, a line
				// dated elsewhere goes to its own date, and the trailing CRLF adds no item.
				box.Text = "03/05/2024 Old item\r\nNew & item\r\n\r\n3/20/2024 Later\r\n";
				Press(dialog, "OK");
			});

			// The dialog shows each item with a zero-padded date and without the N field.
			Assert.Equal("03/05/2024 Old item\r\n03/05/2024 Two digit\r\n", shown);
			// The old lines for the edited day are removed and the new ones are appended after the
			// untouched lines, each with the N field put back.
			Assert.Equal(new[] { "// note", "3/6/2024 N Keep me", "03/05/2024 N Old item", "03/05/2024 N New & item", "03/20/2024 N Later" },
				File.ReadAllLines(Path.Combine(DataPath, "cal.txt")));
			Assert.Equal(new[] { "Old item", "New && item" }, Lines(cal, 2024, 3, 5));
			Assert.Equal(new[] { "Later" }, Lines(cal, 2024, 3, 20));
			// cal.bak holds the file exactly as it was before the save.
			Assert.Equal(new[] { "// note", "3/5/2024 N Old item", "3/6/2024 N Keep me", "3/5/24 N Two digit" },
				File.ReadAllLines(Path.Combine(DataPath, "cal.bak")));
		}

		[Fact]
		public void NextDaySavesAndMovesOnAcrossTheMonthsEndAndCancelSavesNothing()
		{
			frmCal cal = Start(2024, 3, 1);
			string caption = null;

			// The callback first sees the dialog for 31 March, then, after Next Day >>, the dialog
			// for the following day; caption keeps the last one seen.
			WithDialogs(() => Call(cal, "EditDay", 2024, 3, 31), dialog =>
			{
				if (caption == null)
				{
					caption = dialog.Text;
					Get<TextBox>(dialog, "txtDayItems").Text = "Moved on";
					Press(dialog, "Next Day >>");
				}
				else
				{
					caption = dialog.Text;
					Get<TextBox>(dialog, "txtDayItems").Text = "Not saved";
					Press(dialog, "Cancel");
				}
			});

			// Next Day from the 31st crosses into April, and the month view follows.
			Assert.Equal(new DateTime(2024, 4, 1).ToLongDateString(), caption);
			Assert.StartsWith("Dormelix Calendar - April 2024", cal.Text);
			Assert.Equal(1, Get<int>(cal, "d"));
			Assert.Contains("03/31/2024 N Moved on", ReadData("cal.txt"));
			Assert.DoesNotContain("Not saved", ReadData("cal.txt"));
		}

		[Fact]
		public void EachSingleItemActionRewritesTheFirstMatchingLineOnly()
		{
			// Two Same lines on the 5th and one on the 6th check that each action changes only the
			// first match on the 5th. The 3/5/24 line checks that a two-digit year matches too.
			WriteData("cal.txt", "// note", "3/5/24 N Tea & cake", "3/5/2024 N Same", "3/5/2024 N Same", "3/5/2024 N Party!", "3/6/2024 N Same");
			frmCal cal = Start(2024, 3, 1);
			// Every action names 9 March 2024 as the target date; in the expected file only the
			// moved line lands there.
			Action<string, string> act = (text, action) => Call(cal, "SaveSingleItem", 2024, 3, 5, text, action, 2024, 3, 9);

			// Text is passed the way labels show it, with && for &. Completing appends * to the
			// 3/5/24 line, which is rewritten with a four-digit year.
			act("Tea && cake", "complete");
			// Hilight toggles: it adds ! to the first Same, and the next call removes it from
			// Party!.
			act("Same", "hilight");
			act("Party!", "hilight");
			// The first line reading exactly Same is now the second one, so that line moves to
			// 03/09/2024.
			act("Same", "move");
			// Delete matches the completed text, so the former tea line goes.
			act("Tea & cake*", "delete");
			// Paste appends a new line for the source date, with a single &.
			act("New && thing", "paste");

			Assert.Equal(new[] { "// note", "3/5/2024 N Same!", "03/09/2024 N Same", "3/5/2024 N Party", "3/6/2024 N Same", "03/05/2024 N New & thing" },
				File.ReadAllLines(Path.Combine(DataPath, "cal.txt")));
			// cal.bak was written before the paste, so it lacks the pasted line.
			Assert.DoesNotContain("New & thing", ReadData("cal.bak"));
		}

		[Fact]
		public void TheItemMenuCompletesHilightsAndDeletes()
		{
			WriteData("cal.txt", "3/5/2024 N Tea & cake", "3/5/2024 N Party");
			// A holiday on the same day checks that redrawing after each action keeps the lines
			// that are not items.
			WriteData("holidays.txt", "1,3,5,Spring Day");
			frmCal cal = Start(2024, 3, 1);
			ContextMenuStrip menu = Get<ContextMenuStrip>(cal, "mnuItem");

			OpenMenu(menu, Line(cal, 2024, 3, 5, "Tea && cake"));
			Get<ToolStripMenuItem>(cal, "mnuItemComplete").PerformClick();
			menu.Close();
			Assert.True(Line(cal, 2024, 3, 5, "Tea && cake*").Font.Strikeout);
			Assert.NotNull(Line(cal, 2024, 3, 5, "Spring Day"));

			OpenMenu(menu, Line(cal, 2024, 3, 5, "Party"));
			Get<ToolStripMenuItem>(cal, "mnuItemHilight").PerformClick();
			menu.Close();
			Assert.Equal(Color.Yellow.ToArgb(), Line(cal, 2024, 3, 5, "Party!").BackColor.ToArgb());

			string question = null;
			OpenMenu(menu, Line(cal, 2024, 3, 5, "Tea && cake*"));
			WithDialogs(() => Get<ToolStripMenuItem>(cal, "mnuItemDelete").PerformClick(), box => { question = MessageText(box); Press(box, "Yes"); });
			menu.Close();

			// The delete question shows the item with a single &.
			Assert.Equal("Delete 'Tea & cake*'?", question);
			// The holiday line is listed before the remaining item in the cell.
			Assert.Equal(new[] { "Spring Day", "Party!" }, Lines(cal, 2024, 3, 5));
			Assert.Equal(new[] { "3/5/2024 N Party!" }, File.ReadAllLines(Path.Combine(DataPath, "cal.txt")));
			Assert.StartsWith("1 total items   1 this month", Get<Label>(cal, "lblInfo").Text);
		}

		[Fact]
		public void CutThenPasteOnAnotherDayMovesTheItem()
		{
			WriteData("cal.txt", "3/5/2024 N Tea & cake");
			frmCal cal = Start(2024, 3, 1);
			ToolStripMenuItem panelPaste = Get<ToolStripMenuItem>(cal, "mnuPanelPaste");
			// The panel's Paste stays disabled until an item has been cut.
			Assert.False(panelPaste.Enabled);

			OpenMenu(Get<ContextMenuStrip>(cal, "mnuItem"), Line(cal, 2024, 3, 5, "Tea && cake"));
			Get<ToolStripMenuItem>(cal, "mnuItemCut").PerformClick();
			Get<ContextMenuStrip>(cal, "mnuItem").Close();
			OpenMenu(Get<ContextMenuStrip>(cal, "mnuPanel"), Day(cal, 2024, 3, 9));
			panelPaste.PerformClick();
			Get<ContextMenuStrip>(cal, "mnuPanel").Close();

			Assert.Empty(Lines(cal, 2024, 3, 5));
			Assert.Equal(new[] { "Tea && cake" }, Lines(cal, 2024, 3, 9));
			Assert.Equal(new[] { "03/09/2024 N Tea & cake" }, File.ReadAllLines(Path.Combine(DataPath, "cal.txt")));
		}

		[Fact]
		public void CopyToClipboardIsOfferedForItemsWithLinkedDataOnly()
		{
			// The item naming ann matches the [ann] address book entry; the Bob item matches
			// nothing.
			WriteData("addressbook.txt", "[ann]", "Ann Jones", "555-0199");
			WriteData("cal.txt", "3/5/2024 N Call Ann", "3/5/2024 N Call Bob");
			frmCal cal = Start(2024, 3, 1);
			ContextMenuStrip menu = Get<ContextMenuStrip>(cal, "mnuItem");
			ToolStripMenuItem copy = Get<ToolStripMenuItem>(cal, "mnuLinkedData");

			Label bob = Line(cal, 2024, 3, 5, "Call Bob");
			Color before = bob.BackColor;
			OpenMenu(menu, bob);
			Assert.False(copy.Enabled);
			// Opening the menu paints the label in the system highlight colour, and closing the
			// menu and processing messages restores the earlier colour.
			Assert.Equal(SystemColors.Highlight, bob.BackColor);
			menu.Close();
			Application.DoEvents();
			Assert.Equal(before, bob.BackColor);

			OpenMenu(menu, Line(cal, 2024, 3, 5, "Call Ann"));
			Assert.True(copy.Enabled);
			copy.PerformClick();
			menu.Close();
			Assert.Equal("[ann]\r\nAnn Jones\r\n555-0199", Clipboard.GetText());
		}

		[Fact]
		public void ShiftUncompletedItemsMovesTheOpenItemsToTheNextDay()
		{
			// The menu is opened on the completed item, yet both open items of the 31st move: the
			// two-digit-year line and the four-digit one. Each keeps its position in the file,
			// unlike dialog saves, which append.
			WriteData("cal.txt", "// note", "3/31/24 N Open one", "3/31/2024 N Done*", "3/31/2024 N Open two", "3/30/2024 N Other day");
			frmCal cal = Start(2024, 3, 1);

			OpenMenu(Get<ContextMenuStrip>(cal, "mnuItem"), Line(cal, 2024, 3, 31, "Done*"));
			WithDialogs(() => Get<ToolStripMenuItem>(cal, "mnuItemMoveUncompleted").PerformClick(), box => Press(box, "Yes"));

			Assert.Equal(new[] { "// note", "04/01/2024 N Open one", "3/31/2024 N Done*", "04/01/2024 N Open two", "3/30/2024 N Other day" },
				File.ReadAllLines(Path.Combine(DataPath, "cal.txt")));
			Assert.Equal(new[] { "Done*" }, Lines(cal, 2024, 3, 31));
		}

		[Fact]
		public void DroppingAnItemOnAnotherDayMovesIt()
		{
			WriteData("cal.txt", "3/5/2024 N Tea & cake");
			frmCal cal = Start(2024, 3, 1);
			DoubleBufferPanel target = Day(cal, 2024, 3, 12);

			// The dragged label is set directly instead of starting a real drag, and the drop
			// handler is called with the target day panel as the sender.
			Set(cal, "LabelBeingDragged", Line(cal, 2024, 3, 5, "Tea && cake"));
			Call(cal, "ptemp_DragDrop", target, new DragEventArgs(null, 0, 0, 0, DragDropEffects.Move, DragDropEffects.Move));

			Assert.Empty(Lines(cal, 2024, 3, 5));
			Assert.Equal(new[] { "Tea && cake" }, Lines(cal, 2024, 3, 12));
		}
	}
}
