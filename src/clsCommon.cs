using System;
using System.IO;

namespace cal
{
	/// <summary>
	/// Helpers shared by the calendar's forms.
	/// </summary>
	public static class clsCommon
	{
		/// <summary>
		/// True when the text starts with http://, https:// or www., in any case.
		/// </summary>
		public static bool IsUrl(string s)
		{
			string strLower = s.ToLower();
			return strLower.StartsWith("http://") || strLower.StartsWith("https://") || strLower.StartsWith("www.");
		}

		/// <summary>
		/// Opens the file in the editor exe (the "Notepad.exe =" line of options.txt). The title is
		/// the editor window's caption, "name - Notepad". The program's paths use backslashes, so
		/// the file is handed to the editor in this system's own form.
		/// </summary>
		public static void OpenFileInWindow(string exe, string file, string title)
		{
			try
			{
				string strFile = file.Replace('\\', Path.DirectorySeparatorChar);
				System.Diagnostics.Process.Start(exe, "\"" + strFile + "\"");
			}
			catch (Exception ex)
			{
				System.Windows.Forms.MessageBox.Show("Cannot open " + title + " with " + exe + ". " + ex.Message, "Message");
			}
		}

		/// <summary>
		/// Opens a document, a folder or a web address with the program the system gives it.
		/// Mono's own shell execute does not reach xdg-open, so where paths use '/' xdg-open is
		/// started directly. An address starting with www. is taken as http.
		/// </summary>
		public static void OpenWithShell(string target)
		{
			string strTarget = target.Replace('\\', Path.DirectorySeparatorChar);
			if (strTarget.ToLower().StartsWith("www.")) strTarget = "http://" + strTarget;
			if (Path.DirectorySeparatorChar == '/')
				System.Diagnostics.Process.Start("xdg-open", "\"" + strTarget + "\"");
			else
				System.Diagnostics.Process.Start(strTarget);
		}

		/// <summary>
		/// Returns the date that starts a cal.txt line ("M/D/Y ..."), or DateTime.MinValue. A one
		/// digit year is 200x; a two digit year 50 and above is 19xx, below 50 20xx.
		/// </summary>
		public static DateTime GetLineDate(string strLine)
		{
			try
			{
				string strDate = strLine.Trim();
				if (strDate.IndexOf(" ") != -1) strDate = strDate.Substring(0, strDate.IndexOf(" "));
				string[] strParts = strDate.Split('/');
				if (strParts.Length != 3) return DateTime.MinValue;
				string strYear = strParts[2];
				if (strYear.Length == 1) strYear = "200" + strYear;
				if (strYear.Length == 2) strYear = (short.Parse(strYear) >= 50 ? "19" : "20") + strYear;
				return new DateTime(short.Parse(strYear), short.Parse(strParts[0]), short.Parse(strParts[1]));
			}
			catch
			{
				return DateTime.MinValue;
			}
		}

		/// <summary>
		/// Creates the options and data folders with the data folder's journal and documents
		/// folders, and each data file that is missing: cal.txt empty, the others opening with //
		/// lines on their format. Existing files are left as they are.
		/// </summary>
		public static void CreateRequiredPathsAndFiles(string optionsPath, string dataPath)
		{
			try
			{
				Directory.CreateDirectory(optionsPath);
				Directory.CreateDirectory(dataPath);
				Directory.CreateDirectory(dataPath + "\\journal");
				Directory.CreateDirectory(dataPath + "\\documents");

				CreateFile(dataPath + "\\cal.txt");
				CreateFile(dataPath + "\\addressbook.txt",
					"// Address book. An entry starts with a line [keyword, keyword, ...] and its",
					"// data follows up to a blank line. A day item that holds a keyword as a word",
					"// links to the data; a keyword in double quotes matches anywhere in the item.");
				CreateFile(dataPath + "\\anniversaries.txt",
					"// Anniversaries, one a line: M/D/YYYY description",
					"// A ? right after the year marks the year as not accurate: 6/1/1990? Wedding");
				CreateFile(dataPath + "\\birthdays.txt",
					"// Birthdays, one a line: M/D/YYYY name",
					"// A ? right after the year marks the year as not accurate: 2/29/1980? Sam");
				CreateFile(dataPath + "\\holidays.txt",
					"// Holidays, one a line, fields separated by commas, the name last:",
					"// 1,month,day,name                       a fixed date",
					"// 2,month,week,weekday,name              week 1-4 or 99 (last seven days), weekday 0 = Sunday",
					"// 3,after|before,holiday,weekday,name    the first weekday after or before another holiday",
					"// 4,M/D/YYYY M/D/YYYY ...,name           listed dates",
					"1,1,1,New Year's Day",
					"1,12,25,Christmas Day",
					"2,11,4,4,Thanksgiving",
					"3,after,Thanksgiving,5,Day after Thanksgiving",
					"4,4/20/2025 4/5/2026 3/28/2027 4/16/2028,Easter");
				CreateFile(dataPath + "\\todo.txt",
					"// Todo list, one item a line");
				CreateFile(dataPath + "\\shoppinglist.txt",
					"// Shopping list, one item a line");
				CreateFile(dataPath + "\\journal\\template.txt",
					"// Template of a new journal: {date} becomes the journal's date and",
					"// lines starting with // are left out.",
					"Journal {date}",
					"");
			}
			catch (Exception)
			{
			}
		}

		private static void CreateFile(string strFileName, params string[] strLines)
		{
			if (File.Exists(strFileName)) return;
			TextWriter sw = new StreamWriter(strFileName);
			foreach (string strLine in strLines)
				sw.WriteLine(strLine);
			sw.Close();
		}
	}
}
