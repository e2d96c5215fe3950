namespace cal
{
	/// <summary>
	/// One date listed by a type 4 holiday.
	/// </summary>
	public class clsUserDefinedDate
	{
		public int y;
		public int m;
		public int d;
	}
}
