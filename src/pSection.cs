using System.Collections.Generic;

namespace cal
{
	/// <summary>
	/// One day cell of the printed calendar: its date, where it is drawn and its lines.
	/// </summary>
	public class pSection
	{
		public string tag = string.Empty;
		public int m;
		public int d;
		public int y;
		public int top;
		public int left;
		public List<pSectionItem> SectionItems = new List<pSectionItem>();
	}
}
