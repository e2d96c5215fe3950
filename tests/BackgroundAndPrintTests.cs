/*
 * Tests the month background images and the two print paths. Image files written into the data
 * folder's images directory are matched against the month being shown. Print documents reached
 * through the print menus are rendered onto an in-memory page, and its raw pixels are compared.
 * Most print tests change one setting on the form between two renders and assert only that the
 * bytes differ, so they check that each setting reaches the drawing rather than what is drawn.
 * Image and Page are the shared helpers, and Shown reads the current background back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace cal.Tests
{
	/// <summary>Month background images, the printed calendar and the day sheet.</summary>
	public class BackgroundAndPrintTests : CalTest
	{
		/// <summary>
		/// Writes an 8x8 PNG filled with one colour into the images folder. The folder is created
		/// first, so the first call in a test works on an empty data folder. The colour is what
		/// later tells which file was picked.
		/// </summary>
		private void Image(string name, Color color)
		{
			Directory.CreateDirectory(Path.Combine(DataPath, "images"));
			using (Bitmap b = new Bitmap(8, 8))
			{
				using (Graphics g = Graphics.FromImage(b)) g.Clear(color);
				b.Save(Path.Combine(DataPath, "images", name), ImageFormat.Png);
			}
		}

		/// <summary>
		/// Returns the ARGB of the centre pixel (4,4) of the background image, or 0 when no image
		/// is set. It also asserts that pMain1 and pMain2 hold the very same Image object as
		/// pBackground, so a month change that updates only one panel fails here.
		/// </summary>
		private static int Shown(frmCal cal)
		{
			Image image = Get<Panel>(cal, "pBackground").BackgroundImage;
			Assert.Same(image, Get<Panel>(cal, "pMain1").BackgroundImage);
			Assert.Same(image, Get<Panel>(cal, "pMain2").BackgroundImage);
			return image == null ? 0 : ((Bitmap)image).GetPixel(4, 4).ToArgb();
		}

		/// <summary>The page a print document draws, as its pixels.</summary>
		private static byte[] Page(PrintDocument document)
		{
			// Every render uses the same 1100x850 bitmap and the same margin bounds
			// (25,25,1050,800). Two renders can therefore differ only through the document's
			// state.
			using (Bitmap page = new Bitmap(1100, 850))
			{
				using (Graphics g = Graphics.FromImage(page))
				{
					// Clearing to white first keeps untouched pixels equal from one render to the
					// next.
					g.Clear(Color.White);
					// OnPrintPage is invoked directly with null page settings, so the page is
					// drawn without a printer or a preview dialog.
					Call(document, "OnPrintPage", new PrintPageEventArgs(g, new Rectangle(25, 25, 1050, 800), new Rectangle(0, 0, 1100, 850), null));
				}
				// Locks the pixels as 32bpp ARGB and copies Stride*Height bytes. The array
				// includes any row padding and can be compared whole with SequenceEqual.
				BitmapData data = page.LockBits(new Rectangle(0, 0, 1100, 850), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
				byte[] bytes = new byte[data.Stride * data.Height];
				System.Runtime.InteropServices.Marshal.Copy(data.Scan0, bytes, 0, bytes.Length);
				page.UnlockBits(data);
				return bytes;
			}
		}

		[Fact]
		public void EachMonthShowsItsImageBehindTheDays()
		{
			// Only a file for December 2026 and a file named by month 01 exist, so the colour
			// shown identifies each month's pick.
			Image("beach-202612.png", Color.Red);
			Image("snow-01.png", Color.Blue);
			WriteData("options.txt", "Background Image Path = " + Path.Combine(DataPath, "images"), "Background Image Display Mode = stretch");
			frmCal cal = Start(2026, 12, 1);

			Assert.Equal(Color.Red.ToArgb(), Shown(cal));
			Assert.Equal(ImageLayout.Stretch, Get<Panel>(cal, "pBackground").BackgroundImageLayout);
			// Moving to January 2027 must switch to the file named only by its month number.
			Call(cal, "Goto_NextMonth");
			Assert.Equal(Color.Blue.ToArgb(), Shown(cal));

			// With the mode set to none and a refresh, all three panels must lose their image,
			// which Shown reports as 0.
			cal.BackgroundImageDisplayMode = "none";
			Get<ToolStripMenuItem>(cal, "mnuRefresh").PerformClick();
			Assert.Equal(0, Shown(cal));
		}

		[Fact]
		public void MonthImagesFollowTheNamePatternsInOrderAndASetFileWins()
		{
			// Listed from most to least preferred: yyyymm digits, mmyyyy digits, full month name
			// with year, short name with year, full name alone, short name alone, then month
			// digits alone.
			string[] names = { "a-202403.png", "032024-b.png", "c-March-2024.png", "d-Mar-2024.png", "e-march.png", "f-mar.png", "g-03.png" };
			foreach (string name in names) Image(name, Color.Green);
			// z.png matches no March pattern, so it may be picked only once every patterned file
			// is gone.
			Image("z.png", Color.Green);
			WriteData("options.txt", "Background Image Path = " + Path.Combine(DataPath, "images"));
			frmCal cal = Start(2024, 3, 1);
			// Rescans the folder and recomputes the pick on each call, because files are deleted
			// between calls.
			Func<string> chosen = () =>
			{
				Call(cal, "InitializeImageFiles");
				Call(cal, "CalculateBackgroundImage");
				return Path.GetFileName(Get<string>(cal, "BackgroundImageCurrent"));
			};

			// Deleting each expected file after it is checked makes the next name in the list the
			// best remaining match, which proves the order of precedence.
			foreach (string name in names)
			{
				Assert.Equal(name, chosen());
				File.Delete(Path.Combine(DataPath, "images", name));
			}
			Assert.Equal("z.png", chosen());

			// A set file name wins over the folder scan, even though set.png is never written.
			cal.BackgroundImageFileName = Path.Combine(DataPath, "images", "set.png");
			Assert.Equal("set.png", chosen());
		}

		[Fact]
		public void ThePrintedCalendarShowsItemsHolidaysBirthdaysAndCompletedItemsOnlyWhenAsked()
		{
			// The trailing * marks the item on the 6th as completed; the page changes only once
			// blnPrintCompletedItems is turned on.
			WriteData("cal.txt", "3/5/2024 N Dentist", "3/6/2024 N Done*");
			WriteData("holidays.txt", "1,3,17,Saint Patrick's Day");
			WriteData("birthdays.txt", "3/9/1990 Alice");
			frmCal cal = Start(2024, 3, 1);
			PrintDocument document = null;
			// The preview dialog is closed at once. Only its Document is kept, and Page renders it
			// outside the dialog.
			WithDialogs(() => Get<ToolStripMenuItem>(cal, "mnuPrintCalendar").PerformClick(), dialog =>
			{
				document = ((PrintPreviewDialog)dialog).Document;
				dialog.Close();
			});
			Assert.NotNull(document);

			byte[] page = Page(document);
			// Each setting change below is compared with the render just before it, so each
			// assertion shows that this one setting alters the page.
			cal.blnPrintCompletedItems = true;
			byte[] withCompleted = Page(document);
			Assert.False(page.SequenceEqual(withCompleted));

			cal.blnShowHoliday = false;
			byte[] noHoliday = Page(document);
			Assert.False(noHoliday.SequenceEqual(withCompleted));
			cal.blnShowBirthday = false;
			byte[] noBirthday = Page(document);
			Assert.False(noBirthday.SequenceEqual(noHoliday));
			// Replacing DayItems with an empty list takes the remaining calendar items off the
			// next render.
			Set(cal, "DayItems", new List<clsDayItem>());
			Assert.False(Page(document).SequenceEqual(noBirthday));
		}

		[Fact]
		public void ThePreviewsPrintButtonPrintsToTheDefaultPrinter()
		{
			// The default printer is the PDF queue of .ci/run, which writes to ~/PDF.
			string output = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
			// Counts the PDFs in the output folder, and treats a missing folder as zero so the
			// count works before the first print.
			Func<int> printed = () => Directory.Exists(output) ? Directory.GetFiles(output, "*.pdf").Length : 0;
			int before = printed();
			frmCal cal = Start(2024, 3, 1);

			WithDialogs(() => Get<ToolStripMenuItem>(cal, "mnuPrintCalendar").PerformClick(), dialog =>
			{
				ToolBar bar = null;
				foreach (Control c in dialog.Controls) if (c is ToolBar) bar = (ToolBar)c;
				// Clicks the first toolbar button of the preview by calling OnButtonClick on the
				// ToolBar itself.
				Call(bar, "OnButtonClick", new ToolBarButtonClickEventArgs(bar.Buttons[0]));
				dialog.Close();
			});
			// Pump is given the condition that a new PDF exists, since printing to the queue
			// finishes outside this call.
			Pump(() => printed() > before);

			// Exactly one new file is expected, so one click must print exactly once.
			Assert.Equal(before + 1, printed());
		}

		[Fact]
		public void AFullDayPrintsMoreWhenIndicateMoreIsOn()
		{
			// Forty items on one day, so the printed cell has more items than it can show.
			string[] items = new string[40];
			for (int i = 0; i < items.Length; i++) items[i] = "3/5/2024 N Item " + i;
			WriteData("cal.txt", items);
			frmCal cal = Start(2024, 3, 1);
			PrintDocument document = new PrintDocument();
			// A fresh PrintDocument is wired straight to the form's calendar page handler, with no
			// dialog involved.
			document.PrintPage += (s, e) => Call(cal, "objPrintCalendar_PrintPageCalendar", s, e);

			cal.blnPrintMore = false;
			byte[] cut = Page(document);
			cal.blnPrintMore = true;

			// Turning blnPrintMore on must change how the overfull cell is drawn.
			Assert.False(Page(document).SequenceEqual(cut));
		}

		[Fact]
		public void TheDaySheetShowsTheDaysAheadAndTheLists()
		{
			// Removing the May item at the end must change the page, which shows that the sheet
			// prints days that far ahead.
			WriteData("cal.txt", "3/5/2024 N Dentist", "5/20/2024 N Far ahead");
			WriteData("todo.txt", "// todo", "Call plumber");
			WriteData("shoppinglist.txt", "Milk");
			frmCal cal = Start(2024, 3, 1);
			List<byte[]> pages = new List<byte[]>();

			// All five renders happen inside the preview callback, each after one change, so every
			// page is compared with the one before it.
			WithDialogs(() => Get<ToolStripMenuItem>(cal, "mnuPrintDaySheet").PerformClick(), dialog =>
			{
				PrintDocument document = ((PrintPreviewDialog)dialog).Document;
				pages.Add(Page(document));
				cal.blnPrintShoppingList = false;
				pages.Add(Page(document));
				cal.intPrintTodoList = 0;
				pages.Add(Page(document));
				// The shopping list prints without to-do rows too.
				cal.blnPrintShoppingList = true;
				pages.Add(Page(document));
				Get<List<clsDayItem>>(cal, "DayItems").RemoveAll(i => i.m == 5);
				pages.Add(Page(document));
				dialog.Close();
			});

			Assert.Equal(5, pages.Count);
			// The message carries the page index, so a failing step can be told apart.
			for (int i = 1; i < pages.Count; i++)
				Assert.False(pages[i].SequenceEqual(pages[i - 1]), "page " + i);
		}

		[Fact]
		public void EachPrintOfTheDaySheetDrawsItsPageOnce()
		{
			WriteData("cal.txt", "3/5/2024 N Dentist");
			frmCal cal = Start(2024, 3, 1);
			List<byte[]> pages = new List<byte[]>();

			// The day sheet is opened twice. The two pages must be identical, so nothing drawn for
			// the first print may build up into the second.
			for (int i = 0; i < 2; i++)
				WithDialogs(() => Get<ToolStripMenuItem>(cal, "mnuPrintDaySheet").PerformClick(), dialog =>
				{
					pages.Add(Page(((PrintPreviewDialog)dialog).Document));
					dialog.Close();
				});

			Assert.Equal(2, pages.Count);
			Assert.True(pages[1].SequenceEqual(pages[0]));
		}
	}
}
