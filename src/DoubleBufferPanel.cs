using System.Windows.Forms;

namespace cal
{
	/// <summary>
	/// A day cell: a Panel that paints through a back buffer, so redrawing a month does not
	/// flicker. Cells use partly transparent back colours.
	/// </summary>
	public class DoubleBufferPanel : Panel
	{
		public DoubleBufferPanel()
		{
			this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.SupportsTransparentBackColor, true);
			this.UpdateStyles();
		}
	}
}
