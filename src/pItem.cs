using System.Drawing;

namespace cal
{
	/// <summary>
	/// One printed row of the day sheet.
	/// </summary>
	public class pItem
	{
		public Font pFont;
		public string Description = string.Empty;
		public bool IsHeading;
	}
}
