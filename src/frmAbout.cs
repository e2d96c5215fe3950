namespace cal
{
	public class frmAbout : System.Windows.Forms.Form
	{
	}
}
