namespace cal
{
	public class frmEnterLicense : System.Windows.Forms.Form
	{
		public frmCal objFrmCal;
	}
}
