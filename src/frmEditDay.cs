using System;
using System.Windows.Forms;

namespace cal
{
	/// <summary>
	/// The day's dialog, opened by frmCal.EditDay.
	/// </summary>
	public class frmEditDay : System.Windows.Forms.Form
	{
		public frmCal objFrmCal;
		public string notepadexe = "notepad.exe";
		public bool RedrawCal;
		public bool boolChanged;
		public bool boolGotoNextDay;
		public bool boolGotoPrevDay;
		public bool boolGotoToday;
		public int m;
		public int d;
		public int y;
		public string strDayItems = string.Empty;
		public string strHoliday = string.Empty;
		public string strBirthdays = string.Empty;

		public void BuildControls()
		{
		}
	}
}
