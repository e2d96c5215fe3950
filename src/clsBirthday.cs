namespace cal
{
	/// <summary>
	/// One line of birthdays.txt: "M/D/Y description"; a '?' after the year clears Accurate.
	/// </summary>
	public class clsBirthday
	{
		public int m;
		public int d;
		public int y;
		public string Description = string.Empty;
		public bool Accurate = true;
	}
}
