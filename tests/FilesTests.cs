/*
 * Tests files the calendar creates or opens: journals built from a template, data files sent to
 * the configured editor, the documents list with its recent-document buttons, and web links.
 * External programs are replaced by recorders from Recorder, and Started is compared with the
 * paths each action is expected to open. The documents and link tests put a recorder named
 * xdg-open first on PATH, so opening a file or link reaches it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace cal.Tests
{
	/// <summary>Journals, documents, recent-document buttons and the files opened in the editor.</summary>
	public class FilesTests : CalTest
	{
		/// <summary>
		/// A day's journal icon is the PictureBox whose Tag ends in .txt; other picture boxes in
		/// the cell don't match.
		/// </summary>
		private static PictureBox JournalIcon(frmCal cal, int year, int month, int day)
		{
			foreach (Control c in Day(cal, year, month, day).Controls)
				if (c is PictureBox && c.Tag != null && c.Tag.ToString().EndsWith(".txt")) return (PictureBox)c;
			return null;
		}

		/// <summary>
		/// Tooltips are kept in the form's two control heaps. The first tooltip with a non-empty
		/// tip for the control supplies the answer, and null means no tip was found.
		/// </summary>
		private static string TipOf(frmCal cal, Control control)
		{
			foreach (string heap in new[] { "ControlHeap1", "ControlHeap2" })
				foreach (IDisposable o in Get<List<IDisposable>>(cal, heap))
					if (o is ToolTip && ((ToolTip)o).GetToolTip(control) != string.Empty) return ((ToolTip)o).GetToolTip(control);
			return null;
		}

		[Fact]
		public void ClickingADaysJournalIconCreatesItFromTheTemplateAndOpensIt()
		{
			// The template's // line is left out of the new journal, and {date} becomes the date
			// as MM-dd-yyyy. The file itself is named yyyy-MM-dd.
			WriteData("journal/template.txt", "// left out", "Journal {date}", "Notes");
			string editor = Recorder("editor");
			frmCal cal = Start(2024, 3, 1);
			cal.notepadexe = editor;
			Assert.Equal("Create journal", TipOf(cal, JournalIcon(cal, 2024, 3, 5)));

			// A left click on the icon of a day without a journal creates the file and then opens
			// it, and the tip changes from Create to Open.
			Call(JournalIcon(cal, 2024, 3, 5), "OnClick", new MouseEventArgs(MouseButtons.Left, 1, 2, 2, 0));

			string journal = Path.Combine(DataPath, "journal", "2024-03-05.txt");
			Assert.Equal(new[] { "Journal 03-05-2024", "Notes" }, File.ReadAllLines(journal));
			Assert.Equal(new[] { journal }, Started(editor, 1));
			Assert.Equal("Open journal", TipOf(cal, JournalIcon(cal, 2024, 3, 5)));

			// Delete is enabled only while the journal file exists.
			OpenMenu(Get<ContextMenuStrip>(cal, "mnuJournal"), JournalIcon(cal, 2024, 3, 5));
			Assert.True(Get<ToolStripMenuItem>(cal, "mnuDeleteJournal").Enabled);
			WithDialogs(() => Get<ToolStripMenuItem>(cal, "mnuDeleteJournal").PerformClick(), box => Press(box, "Yes"));
			Get<ContextMenuStrip>(cal, "mnuJournal").Close();

			Assert.False(File.Exists(journal));
			Assert.Equal("Create journal", TipOf(cal, JournalIcon(cal, 2024, 3, 5)));
			OpenMenu(Get<ContextMenuStrip>(cal, "mnuJournal"), JournalIcon(cal, 2024, 3, 5));
			Assert.False(Get<ToolStripMenuItem>(cal, "mnuDeleteJournal").Enabled);
			Get<ContextMenuStrip>(cal, "mnuJournal").Close();
		}

		[Fact]
		public void MenusButtonsAndLinesOpenTheirFilesInTheEditor()
		{
			WriteData("holidays.txt", "1,3,17,Saint Patrick's Day");
			WriteData("birthdays.txt", "3/9/1990 Alice");
			WriteData("anniversaries.txt", "3/9/2000 Wedding");
			string editor = Recorder("editor");
			WriteData("options.txt", "Notepad.exe = " + editor);
			frmCal cal = Start(2024, 3, 1);
			Action<string> menu = name => Get<ToolStripMenuItem>(cal, name).PerformClick();
			Action<string> button = name => Get<Button>(cal, name).PerformClick();
			Action<Control> click = c => Call(c, "OnClick", EventArgs.Empty);

			// The shopping list and to-do buttons must not overlap.
			Assert.False(Get<Button>(cal, "btnShoppingList").Bounds.IntersectsWith(Get<Button>(cal, "btnTodo").Bounds));
			menu("mnuAddressBook");
			menu("mnuAnniversaries");
			menu("mnuBirthdays");
			menu("mnuHolidays");
			menu("mnuShoppingList");
			menu("mnuTodoList");
			button("btnAddressBook");
			button("btnTodo");
			button("btnShoppingList");
			// The info label opens cal.txt.
			click(Get<Label>(cal, "lblInfo"));
			click(Line(cal, 2024, 3, 17, "Saint Patrick's Day"));
			// A 1990 birthday shows #34 in 2024, and a 2000 anniversary shows #24; clicking each
			// opens its source file.
			click(Line(cal, 2024, 3, 9, "Alice (#34)"));
			click(Line(cal, 2024, 3, 9, "Wedding (#24)"));

			// Listed alphabetically rather than in click order. Every file appears twice, once
			// from the menu and once from a button or a line, except cal.txt, which only the info
			// label opens.
			string[] names = { "addressbook", "addressbook", "anniversaries", "anniversaries", "birthdays", "birthdays",
				"cal", "holidays", "holidays", "shoppinglist", "shoppinglist", "todo", "todo" };
			Assert.Equal(Array.ConvertAll(names, n => Path.Combine(DataPath, n + ".txt")), Started(editor, names.Length));
		}

		[Fact]
		public void DocumentsShowByNameAndOpeningOneMakesARecentButton()
		{
			WriteData("documents/a.txt", "A");
			WriteData("documents/b & c.txt", "B");
			string opener = Recorder("xdg-open");
			// The recorder's folder goes first on PATH, so the name xdg-open resolves to it; the
			// colon is the Unix PATH separator.
			Environment.SetEnvironmentVariable("PATH", Path.GetDirectoryName(opener) + ":" + Environment.GetEnvironmentVariable("PATH"));
			frmCal cal = Start(2024, 3, 1);
			ComboBox documents = Get<ComboBox>(cal, "cboDocuments");
			// Collects the btnMru_ buttons on pTop and sorts them by Left, so the list follows the
			// order on screen; the position prefix is stripped before returning.
			Func<frmCal, List<string>> buttons = c =>
			{
				List<string> texts = new List<string>();
				foreach (Control b in Get<Panel>(c, "pTop").Controls)
					if (b.Name.StartsWith("btnMru_")) texts.Add(b.Left + " " + b.Text);
				texts.Sort((p, q) => int.Parse(p.Split(' ')[0]).CompareTo(int.Parse(q.Split(' ')[0])));
				return texts.ConvertAll(t => t.Substring(t.IndexOf(' ') + 1));
			};

			// The first two combo entries are fixed actions. File names keep a single & in the
			// combo, while the menu item shows &&.
			Assert.Equal(new[] { "(select file)", "(open documents folder)", "a.txt", "b & c.txt" }, documents.Items.Cast<object>().Select(o => o.ToString()));
			Assert.Equal("b && c.txt", Get<ToolStripMenuItem>(cal, "mnuDocuments").DropDownItems[1].Text);
			// b & c is opened twice, from the menu and from the combo, and a.txt once, last; this
			// gives three openings but only two buttons, with a.txt leftmost.
			Get<ToolStripMenuItem>(cal, "mnuDocuments").DropDownItems[1].PerformClick();
			documents.SelectedIndex = 3;
			documents.SelectedIndex = 2;
			Assert.Equal(new[] { Path.Combine(DataPath, "documents", "a.txt"), Path.Combine(DataPath, "documents", "b & c.txt"), Path.Combine(DataPath, "documents", "b & c.txt") }, Started(opener, 3));
			Assert.Equal(new[] { "a.txt", "b && c.txt" }, buttons(cal));

			// A new form on the same data folder shows the same buttons, so the recent list is
			// saved.
			frmCal again = Start();
			Assert.Equal(new[] { "a.txt", "b && c.txt" }, buttons(again));
			Control bc = null;
			foreach (Control b in Get<Panel>(again, "pTop").Controls) if (b.Text == "b && c.txt") bc = b;
			// Removing through the recent-document menu drops only that button.
			OpenMenu(Get<ContextMenuStrip>(again, "mnuMRU"), bc);
			Get<ToolStripMenuItem>(again, "mnuRemoveMRU").PerformClick();
			Assert.Equal(new[] { "a.txt" }, buttons(again));
		}

		[Fact]
		public void ClickingALinkOpensItsAddress()
		{
			// A www address without a scheme, and an https address containing & with a trailing *
			// that marks the item completed.
			WriteData("cal.txt", "3/5/2024 N www.example.com/menu for lunch", "3/6/2024 N https://example.org/a?q=1&b=2*");
			string opener = Recorder("xdg-open");
			Environment.SetEnvironmentVariable("PATH", Path.GetDirectoryName(opener) + ":" + Environment.GetEnvironmentVariable("PATH"));
			frmCal cal = Start(2024, 3, 1);
			Label link = Line(cal, 2024, 3, 5, "www.example.com/menu for lunch");
			Assert.True(link.Font.Underline);

			Call(link, "OnClick", EventArgs.Empty);
			Call(Line(cal, 2024, 3, 6, "https://example.org/a?q=1&&b=2*"), "OnClick", EventArgs.Empty);

			Assert.Equal(new[] { "http://www.example.com/menu", "https://example.org/a?q=1&b=2" }, Started(opener, 2));
		}
	}
}
