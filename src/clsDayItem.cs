namespace cal
{
	/// <summary>
	/// One line of cal.txt: "M/D/Y TYPE description", completed when the description ends in '*'.
	/// </summary>
	public class clsDayItem
	{
		public int m;
		public int d;
		public int y;
		public string Type = string.Empty;
		public string Description = string.Empty;
		public bool Completed;
	}
}
