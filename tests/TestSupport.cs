using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// The tests drive one Windows Forms program; they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace cal.Tests
{
	/// <summary>
	/// A data folder of the test's own, the program started on it, and reflection on the
	/// program's private members, which is how its own handlers are reached.
	/// </summary>
	public class CalTest : IDisposable
	{
		protected const BindingFlags Members = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
		protected readonly string DataPath;
		private readonly List<Form> forms = new List<Form>();

		public CalTest()
		{
			DataPath = Path.Combine(Path.GetTempPath(), "caltest-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(DataPath);
			SetGlobal("DataPath_Options", DataPath);
			SetGlobal("DataPath_Data", DataPath);
		}

		public void Dispose()
		{
			foreach (Form f in forms) f.Dispose();
			try { Directory.Delete(DataPath, true); } catch (IOException) { }
		}

		protected static void SetGlobal(string name, string value)
		{
			typeof(frmCal).Assembly.GetType("cal.Global").GetField(name).SetValue(null, value);
		}

		protected static string GetGlobal(string name)
		{
			return (string)typeof(frmCal).Assembly.GetType("cal.Global").GetField(name).GetValue(null);
		}

		protected void WriteData(string name, params string[] lines)
		{
			string path = Path.Combine(DataPath, name);
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			File.WriteAllLines(path, lines);
		}

		protected string ReadData(string name)
		{
			return File.ReadAllText(Path.Combine(DataPath, name));
		}

		/// <summary>Starts the main window as Program.Main does (its Load reads the data folder).</summary>
		protected frmCal Start()
		{
			frmCal cal = new frmCal();
			forms.Add(cal);
			cal.WindowState = FormWindowState.Normal;
			cal.Size = new System.Drawing.Size(1000, 700);
			cal.Show();
			Application.DoEvents();
			return cal;
		}

		/// <summary>Starts the main window and shows the month of the given date.</summary>
		protected frmCal Start(int year, int month, int day)
		{
			frmCal cal = Start();
			Call(cal, "DrawCal", new DateTime(year, month, day));
			return cal;
		}

		protected static object Call(object obj, string name, params object[] args)
		{
			Type[] types = Array.ConvertAll(args, a => a.GetType());
			MethodInfo mi = obj.GetType().GetMethod(name, Members, null, types, null);
			Assert.True(mi != null, "no method " + name);
			try { return mi.Invoke(obj, args); }
			catch (TargetInvocationException e) { throw e.InnerException; }
		}

		protected static T Get<T>(object obj, string name)
		{
			return (T)obj.GetType().GetField(name, Members).GetValue(obj);
		}

		protected static void Set(object obj, string name, object value)
		{
			obj.GetType().GetField(name, Members).SetValue(obj, value);
		}

		/// <summary>The main window's surface on top (pMain1 or pMain2).</summary>
		protected static Panel Surface(frmCal cal)
		{
			return Get<int>(cal, "intMain") == 1 ? Get<Panel>(cal, "pMain1") : Get<Panel>(cal, "pMain2");
		}

		/// <summary>A day cell of the month shown, or null.</summary>
		protected static DoubleBufferPanel Day(frmCal cal, int year, int month, int day)
		{
			return (DoubleBufferPanel)Surface(cal).Controls["p" + year.ToString("0000") + month.ToString("00") + day.ToString("00")];
		}

		/// <summary>The texts of a day cell's lines, as the labels show them.</summary>
		protected static List<string> Lines(frmCal cal, int year, int month, int day)
		{
			List<string> lines = new List<string>();
			foreach (Control c in Day(cal, year, month, day).Controls)
				if (c is Label && !c.Name.StartsWith("lbl_daymarker")) lines.Add(c.Text);
			return lines;
		}

		protected static Label Line(frmCal cal, int year, int month, int day, string text)
		{
			foreach (Control c in Day(cal, year, month, day).Controls)
				if (c is Label && c.Text == text) return (Label)c;
			return null;
		}

		/// <summary>Opens the control's context menu as a right click on it does.</summary>
		protected static void OpenMenu(ContextMenuStrip menu, Control on)
		{
			Assert.Same(menu, on.ContextMenuStrip);
			System.Drawing.Point p = on.PointToScreen(new System.Drawing.Point(2, 2));
			Message msg = Message.Create(on.Handle, 0x007B, on.Handle, (IntPtr)((p.Y << 16) | p.X));
			on.GetType().GetMethod("WndProc", Members).Invoke(on, new object[] { msg });
			Application.DoEvents();
		}

		/// <summary>
		/// Runs the action; each modal window that opens meanwhile (a dialog or a message box) is
		/// handed to answer, which closes it.
		/// </summary>
		protected static void WithDialogs(Action action, Action<Form> answer)
		{
			HashSet<Form> seen = new HashSet<Form>();
			foreach (Form f in Application.OpenForms) if (f.Visible) seen.Add(f);
			Timer timer = new Timer();
			timer.Interval = 50;
			timer.Tick += delegate
			{
				List<Form> open = new List<Form>();
				foreach (Form f in Application.OpenForms) open.Add(f);
				foreach (Form f in open)
				{
					if (f.Visible && f.Modal && !seen.Contains(f))
					{
						// A dialog shown again after it closed is answered again.
						Form dialog = f;
						EventHandler closed = null;
						closed = delegate { if (!dialog.Visible) { seen.Remove(dialog); dialog.VisibleChanged -= closed; } };
						dialog.VisibleChanged += closed;
						seen.Add(dialog);
						answer(dialog);
					}
				}
			};
			timer.Start();
			try { action(); }
			finally { timer.Stop(); timer.Dispose(); }
		}

		/// <summary>The text a message box shows.</summary>
		protected static string MessageText(Form box)
		{
			foreach (FieldInfo fi in box.GetType().GetFields(Members))
				if (fi.FieldType == typeof(string) && fi.GetValue(box) != null && (string)fi.GetValue(box) != box.Text)
					return (string)fi.GetValue(box);
			return null;
		}

		/// <summary>Clicks the window's button with that text.</summary>
		protected static void Press(Control parent, string text)
		{
			foreach (Control c in parent.Controls)
			{
				if (c is Button && c.Text.Replace("&", "") == text) { ((Button)c).PerformClick(); return; }
				if (c.HasChildren) Press(c, text);
			}
		}

		/// <summary>
		/// Writes a program that records each start, one line of its arguments, into its log
		/// file (returned by Started). It stands for the editor or for xdg-open.
		/// </summary>
		protected string Recorder(string name)
		{
			string dir = Path.Combine(DataPath, "bin");
			Directory.CreateDirectory(dir);
			string path = Path.Combine(dir, name);
			File.WriteAllText(path, "#!/bin/sh\necho \"$*\" >> \"" + path + ".log\"\n");
			System.Diagnostics.Process.Start("chmod", "+x \"" + path + "\"").WaitForExit();
			return path;
		}

		/// <summary>
		/// The arguments of each start of the recorder, waiting for count of them; sorted, since
		/// the programs started run side by side.
		/// </summary>
		protected string[] Started(string recorder, int count)
		{
			string log = recorder + ".log";
			Pump(() => File.Exists(log) && File.ReadAllLines(log).Length >= count);
			string[] lines = File.Exists(log) ? File.ReadAllLines(log) : new string[0];
			Array.Sort(lines, StringComparer.Ordinal);
			return lines;
		}

		protected static void Pump(Func<bool> done)
		{
			DateTime until = DateTime.Now.AddSeconds(10);
			while (!done() && DateTime.Now < until)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(20);
			}
		}
	}
}
