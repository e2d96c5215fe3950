namespace cal
{
	public class frmReadme : System.Windows.Forms.Form
	{
	}
}
