using System.Drawing;

namespace cal
{
	/// <summary>
	/// One line inside a printed calendar cell.
	/// </summary>
	public class pSectionItem
	{
		public string Description = string.Empty;
		public Font pSectionItemFont;
	}
}
