namespace cal.Properties
{
	/// <summary>
	/// The images of the form's buttons, kept in Resources.resx. The art is missing: each is a
	/// blank placeholder image.
	/// </summary>
	internal class Resources
	{
		private static System.Resources.ResourceManager resourceMan;

		internal static System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if (resourceMan == null)
					resourceMan = new System.Resources.ResourceManager("cal.Properties.Resources", typeof(Resources).Assembly);
				return resourceMan;
			}
		}

		internal static System.Drawing.Bitmap grocery
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("grocery"); }
		}

		internal static System.Drawing.Bitmap List_NumberedHS
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("List_NumberedHS"); }
		}

		internal static System.Drawing.Bitmap book_addressHS
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("book_addressHS"); }
		}

		internal static System.Drawing.Bitmap Book_angleHS
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Book_angleHS"); }
		}

		internal static System.Drawing.Bitmap Book_openHS
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Book_openHS"); }
		}

		internal static System.Drawing.Bitmap PrintHS
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("PrintHS"); }
		}

		internal static System.Drawing.Bitmap ZoomHS
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("ZoomHS"); }
		}

		internal static System.Drawing.Bitmap DataContainer_MoveNextHS
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("DataContainer_MoveNextHS"); }
		}

		internal static System.Drawing.Bitmap DataContainer_MovePreviousHS
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("DataContainer_MovePreviousHS"); }
		}
	}
}
