/*
 * Tests the modal dialogs reached from the main menu: going to a typed month and year, the readme
 * text, the about box and entering a licence number. Each test clicks a menu item inside
 * WithDialogs and works whatever dialog opens from the callback, finding its controls by name or
 * by type.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace cal.Tests
{
	/// <summary>Goto Month/Year, Read me, About and the licence dialogs.</summary>
	public class DialogTests : CalTest
	{
		/// <summary>
		/// Depth-first search for the first control of type T, or null when there is none. Here a
		/// null result tells a message box apart from the input dialog.
		/// </summary>
		private static Control Find<T>(Control parent)
		{
			foreach (Control c in parent.Controls)
			{
				if (c is T) return c;
				Control inner = Find<T>(c);
				if (inner != null) return inner;
			}
			return null;
		}

		[Fact]
		public void GotoMonthYearShowsTheMonthOrSaysWhyNot()
		{
			frmCal cal = Start(2024, 3, 31);
			List<string> messages = new List<string>();
			// For an input dialog, the callback types the text and presses OK, or Cancel when the
			// input is null. A dialog without a text box is taken as a message box, and its text
			// is recorded.
			Action<string> go = input => WithDialogs(() => Get<ToolStripMenuItem>(cal, "mnuGotoMonthYear").PerformClick(), dialog =>
			{
				Control box = Find<TextBox>(dialog);
				if (box == null) { messages.Add(MessageText(dialog)); dialog.Close(); return; }
				box.Text = input;
				Press(dialog, input == null ? "Cancel" : "OK");
			});

			// The form started on 31 March; February 2027 has only 28 days, so the day becomes 28.
			go("2/2027");
			Assert.Equal("Dormelix Calendar - February 2027 (Unlicensed)", cal.Text);
			Assert.Equal(28, Get<int>(cal, "d"));
			// A bad month, non-numeric text and a year past 2100 each give a message. Cancel gives
			// none, which makes three in all.
			go("13/2027");
			go("abc");
			go("1/2101");
			go(null);
			Assert.Equal(3, messages.Count);
			Assert.StartsWith("'13/2027' is no month.", messages[0]);
			// None of the rejected inputs moved the month away from February 2027.
			Assert.StartsWith("Dormelix Calendar - February 2027", cal.Text);
		}

		[Fact]
		public void ReadmeShowsTheTextThatShipsBesideTheProgram()
		{
			frmCal cal = Start();
			string shown = null;

			WithDialogs(() => Get<ToolStripMenuItem>(cal, "mnuReadme").PerformClick(), dialog =>
			{
				shown = Get<TextBox>(dialog, "txtReadme").Text;
				dialog.Close();
			});

			// Compared with readme.txt in the test's base directory, so that file must sit beside
			// the binaries.
			Assert.Equal(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "readme.txt")), shown);
			Assert.StartsWith("DORMELIX CALENDAR", shown);
		}

		[Fact]
		public void AboutShowsTheNameAndVersion()
		{
			frmCal cal = Start();
			string text = null;

			WithDialogs(() => Get<ToolStripMenuItem>(cal, "mnuAbout").PerformClick(), dialog =>
			{
				text = Get<Label>(dialog, "lblName").Text + " " + Get<Label>(dialog, "lblVersion").Text;
				Press(dialog, "OK");
			});

			// The shown version must equal the assembly version.
			Assert.Equal("Dormelix Calendar Version " + typeof(frmCal).Assembly.GetName().Version, text);
		}

		[Fact]
		public void AnEnteredLicenseNumberIsKeptButNoNumberLicenses()
		{
			// The License line is rewritten in place; the comment line and the other option keep
			// their order.
			WriteData("options.txt", "// Options", "Show holiday = No", "License = old");
			frmCal cal = Start(2024, 3, 1);
			Action<string, string> enter = (number, button) => WithDialogs(() => Get<ToolStripMenuItem>(cal, "mnuEnterLicenseNumber").PerformClick(), dialog =>
			{
				Get<TextBox>(dialog, "txtLicense").Text = number;
				Press(dialog, button);
			});

			enter("999", "Cancel");
			Assert.Equal("old", cal.LicenseNumber);
			// Spaces around the number are trimmed before it is stored and saved.
			enter(" 12345 ", "OK");

			Assert.Equal("12345", cal.LicenseNumber);
			Assert.Equal(new[] { "// Options", "Show holiday = No", "License = 12345" }, File.ReadAllLines(Path.Combine(DataPath, "options.txt")));
			// Even with a stored number, the title still says Unlicensed and the menu item stays
			// available.
			Assert.Equal("Dormelix Calendar - March 2024 (Unlicensed)", cal.Text);
			Assert.True(Get<ToolStripMenuItem>(cal, "mnuEnterLicenseNumber").Available);

			// A second form on the same data folder reads the saved number back.
			frmCal again = Start();
			Assert.Equal("12345", again.LicenseNumber);
			Assert.EndsWith("(Unlicensed)", again.Text);
		}
	}
}
