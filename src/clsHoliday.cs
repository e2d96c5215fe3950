using System.Collections.Generic;

namespace cal
{
	/// <summary>
	/// One line of holidays.txt. Type 1 is a fixed Month/Day; type 2 the DayOfWeek (0 = Sunday) of
	/// week WeekNumber (1-4, or 99 for the last seven days) of Month; type 3 the first DayOfWeek
	/// after AfterHolidayName or before BeforeHolidayName; type 4 the UserDefinedDates.
	/// Displayed is set once the holiday has been shown, until ResetHolidayDisplayFlags.
	/// </summary>
	public class clsHoliday
	{
		public string HolidayName = string.Empty;
		public int Type;
		public int Month;
		public int Day;
		public int WeekNumber;
		public int DayOfWeek;
		public string AfterHolidayName = string.Empty;
		public string BeforeHolidayName = string.Empty;
		public List<clsUserDefinedDate> UserDefinedDates = new List<clsUserDefinedDate>();
		public bool Displayed;
	}
}
