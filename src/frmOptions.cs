/*
 * Lets the user view and change a calendar's settings in a tabbed dialog. BuildControls copies
 * values from the owning frmCal into checkboxes, a combo box, color sample labels, background
 * image fields and the data path box. The color links and the reset button change only those
 * sample labels. OK writes every setting as a "Name = value" line to options.txt and pushes the
 * background file name and display mode back onto frmCal. It then recomputes Global.DataPath_Data
 * and creates the required folders and files before closing. Cancel closes without saving
 * anything.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

namespace cal
{
	public class frmOptions : System.Windows.Forms.Form
	{
		/// <summary>
		/// Source of the initial values and target of the background settings. It must be assigned
		/// before BuildControls or btnOK_Click runs, or those methods throw a
		/// NullReferenceException.
		/// </summary>
		public frmCal objFrmCal;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOK;
		/// <summary>
		/// Shared by every color link handler. Each handler first sets it to the sample's current
		/// color so the dialog opens on that color.
		/// </summary>
		private System.Windows.Forms.ColorDialog colorDialog1;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
		private System.Windows.Forms.FontDialog fontDialog1;
		private System.Windows.Forms.TabPage tabPage4;
		private System.Windows.Forms.LinkLabel lnkBackgroundHelp;
		private System.Windows.Forms.Button btnBrowsePath;
		private System.Windows.Forms.TextBox txtBackgroundImagePath;
		private System.Windows.Forms.TextBox txtBackgroundImageFilename;
		private System.Windows.Forms.Label lblBackgroundPath;
		private System.Windows.Forms.RadioButton optStretch;
		private System.Windows.Forms.RadioButton optZoom;
		private System.Windows.Forms.RadioButton optTile;
		private System.Windows.Forms.RadioButton optHide;
		private System.Windows.Forms.Label lblImageInfo;
		private System.Windows.Forms.Button btnBrowseFile;
		private System.Windows.Forms.Label lblBackgroundImage;
			private System.Windows.Forms.TabPage tabPage5;
			private System.Windows.Forms.GroupBox groupBox2;
			private System.Windows.Forms.CheckBox chkPrintMore;
			private System.Windows.Forms.CheckBox chkPrintCompletedItems;
			private System.Windows.Forms.GroupBox groupBox1;
			private System.Windows.Forms.Label lblTodoListItems;
			private System.Windows.Forms.ComboBox cboTodoListItems;
			private System.Windows.Forms.TabPage tabPage3;
			private System.Windows.Forms.Button btnResetColors;
			private System.Windows.Forms.LinkLabel lnkFILLbg;
			private System.Windows.Forms.Label lblColorFILL;
			private System.Windows.Forms.Label label16;
			private System.Windows.Forms.LinkLabel lnkDAYNUMBERfg;
			private System.Windows.Forms.LinkLabel lnkDAYNUMBERbg;
			private System.Windows.Forms.Label lblColorDAYNUMBER;
			private System.Windows.Forms.Label label13;
			private System.Windows.Forms.LinkLabel lnkSELECTEDDAYbg;
			private System.Windows.Forms.Label lblColorSELECTEDDAY;
			private System.Windows.Forms.Label label11;
			private System.Windows.Forms.LinkLabel lnkCOMPLETEfg;
			private System.Windows.Forms.Label lblColorCOMPLETE;
			private System.Windows.Forms.Label label9;
			private System.Windows.Forms.LinkLabel lnkBDAYfg;
			private System.Windows.Forms.Label lblColorBDAY;
			private System.Windows.Forms.Label label5;
			private System.Windows.Forms.LinkLabel lnkHOLIDAYfg;
			private System.Windows.Forms.Label lblColorHOLIDAY;
			private System.Windows.Forms.Label label3;
			private System.Windows.Forms.LinkLabel lnkDAYfg;
			private System.Windows.Forms.LinkLabel lnkDAYbg;
			private System.Windows.Forms.Label lblColorDAY;
			private System.Windows.Forms.Label label1;
			private System.Windows.Forms.LinkLabel lnkDOWfg;
			private System.Windows.Forms.LinkLabel lnkDOWbg;
			private System.Windows.Forms.Label lblColorDOW;
			private System.Windows.Forms.Label lblDOW;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.CheckBox chkPrintBackground;
		private System.Windows.Forms.CheckBox chkHolidays;
		private System.Windows.Forms.CheckBox chkBirthdays;
		private System.Windows.Forms.CheckBox chkJournal;
		private System.Windows.Forms.TabControl tabControl1;
			private System.Windows.Forms.CheckBox chkShoppingList;
		private System.Windows.Forms.GroupBox groupBox3;
			private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.Button btnBrowseDataPath;
		private System.Windows.Forms.TextBox txtDataPath;
		private System.Windows.Forms.Label label2;
		/// <summary>
		/// Designer container. Dispose releases it only when disposing is true.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public frmOptions()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();      
		}

		/// <summary>
		/// Fills every control from objFrmCal and Global. Nothing is written back until OK, so
		/// calling it again discards unsaved edits in the controls.
		/// </summary>
		public void BuildControls()
		{
			chkBirthdays.Checked = objFrmCal.blnShowBirthday;
			chkHolidays.Checked = objFrmCal.blnShowHoliday;
			chkJournal.Checked = objFrmCal.blnShowJournal;
			chkPrintBackground.Checked = objFrmCal.blnPrintBackground;
			chkPrintCompletedItems.Checked = objFrmCal.blnPrintCompletedItems;
			chkPrintMore.Checked = objFrmCal.blnPrintMore;
			// Maps the stored count to a combo index. For example, 24 selects index 2, whose item
			// text is "24". Any value other than 0, 12, 24, 36 or 48 leaves the index unchanged,
			// which is -1 on a fresh form, so OK would then write an empty value.
			if (objFrmCal.intPrintTodoList == 0) cboTodoListItems.SelectedIndex = 0;
			else if (objFrmCal.intPrintTodoList == 12) cboTodoListItems.SelectedIndex = 1;
			else if (objFrmCal.intPrintTodoList == 24) cboTodoListItems.SelectedIndex = 2;
			else if (objFrmCal.intPrintTodoList == 36) cboTodoListItems.SelectedIndex = 3;
			else if (objFrmCal.intPrintTodoList == 48) cboTodoListItems.SelectedIndex = 4;
			chkShoppingList.Checked = objFrmCal.blnPrintShoppingList;
			// The birthday, completed and holiday samples share colorDAYbg as their background.
			// lnkDAYbg_LinkClicked keeps all four samples in step.
			lblColorBDAY.BackColor = objFrmCal.colorDAYbg;
			lblColorBDAY.ForeColor = objFrmCal.colorBDAYfg;
			lblColorCOMPLETE.BackColor = objFrmCal.colorDAYbg;
			lblColorCOMPLETE.ForeColor = objFrmCal.colorCOMPLETEDfg;
			lblColorDAY.BackColor = objFrmCal.colorDAYbg;
			lblColorDAY.ForeColor = objFrmCal.colorDAYfg;
			lblColorDAYNUMBER.BackColor = objFrmCal.colorDAYMARKERbg;
			lblColorDAYNUMBER.ForeColor= objFrmCal.colorDAYMARKERfg;
			lblColorDOW.BackColor = objFrmCal.colorDOWbg;
			lblColorDOW.ForeColor = objFrmCal.colorDOWfg;
			lblColorFILL.BackColor = objFrmCal.colorFILLbg;
			lblColorHOLIDAY.BackColor = objFrmCal.colorDAYbg;
			lblColorHOLIDAY.ForeColor = objFrmCal.colorHOLIDAYfg;
			lblColorSELECTEDDAY.BackColor = objFrmCal.colorSELECTEDDAYbg;
			// The selected-day sample uses the same text color as the day sample.
			// lnkDAYfg_LinkClicked updates both together.
			lblColorSELECTEDDAY.ForeColor = objFrmCal.colorDAYfg;
			txtBackgroundImagePath.Text = objFrmCal.BackgroundImagePath;
			txtBackgroundImageFilename.Text = objFrmCal.BackgroundImageFileName;
			// All four radios are cleared first so that only a matching mode ends up checked. An
			// unknown mode string leaves none checked, and OK then saves "zoom" through its final
			// else.
			optHide.Checked = false;
			optTile.Checked = false;
			optStretch.Checked = false;
			optZoom.Checked = false;
			if (objFrmCal.BackgroundImageDisplayMode == "none") optHide.Checked = true;
			if (objFrmCal.BackgroundImageDisplayMode == "tile") optTile.Checked = true;
			if (objFrmCal.BackgroundImageDisplayMode == "stretch") optStretch.Checked = true;
			if (objFrmCal.BackgroundImageDisplayMode == "zoom") optZoom.Checked = true;
			// Shows the data path currently in use, so OK saves it unchanged unless the user edits
			// it.
			txtDataPath.Text = Global.DataPath_Data;
		}

		/// <summary>
		/// Unsaved color and text changes live only in the controls, so closing here drops them.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// The order matters. The file is written and closed first, then SetDataPath updates the
		/// global path, and only then are the required paths and files created under the new
		/// location.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// Creates options.txt or overwrites it under the options folder, so each save replaces
			// the whole file.
			TextWriter transText = new StreamWriter(Global.DataPath_Options + "\\options.txt");
			transText.WriteLine("// Options");
			transText.WriteLine("Show birthday = " + (chkBirthdays.Checked ? "Yes" : "No"));
			transText.WriteLine("Show holiday = " + (chkHolidays.Checked ? "Yes" : "No"));
			transText.WriteLine("Show journal = " + (chkJournal.Checked ? "Yes" : "No"));
			transText.WriteLine("Print background = " + (chkPrintBackground.Checked ? "Yes" : "No"));
			// ToArgb packs alpha, red, green and blue into one signed int. Opaque colors therefore
			// come out as negative numbers.
			transText.WriteLine("Color (Birthday Text) = " + lblColorBDAY.ForeColor.ToArgb());
			transText.WriteLine("Color (Complete Text) = " + lblColorCOMPLETE.ForeColor.ToArgb());
			transText.WriteLine("Color (Day Text) = " + lblColorDAY.ForeColor.ToArgb());
			// Only lblColorDAY's background is saved. The birthday, completed and holiday samples
			// always carry the same background.
			transText.WriteLine("Color (Day Background) = " + lblColorDAY.BackColor.ToArgb());
			transText.WriteLine("Color (Day Number Text) = " + lblColorDAYNUMBER.ForeColor.ToArgb());
			transText.WriteLine("Color (Day Number Background) = " + lblColorDAYNUMBER.BackColor.ToArgb());
			transText.WriteLine("Color (Day of Week Text) = " + lblColorDOW.ForeColor.ToArgb());
			transText.WriteLine("Color (Day of Week Background) = " + lblColorDOW.BackColor.ToArgb());
			transText.WriteLine("Color (Fill Background) = " + lblColorFILL.BackColor.ToArgb());
			transText.WriteLine("Color (Holiday Text) = " + lblColorHOLIDAY.ForeColor.ToArgb());
			transText.WriteLine("Color (Selected Day Background) = " + lblColorSELECTEDDAY.BackColor.ToArgb());
			// The notepadexe value has no control on this form and is copied through as it stands.
			transText.WriteLine("Notepad.exe = " + objFrmCal.notepadexe);
			transText.WriteLine("Background Image Path = " + txtBackgroundImagePath.Text);
			transText.WriteLine("Background Image Filename = " + txtBackgroundImageFilename.Text);
			// Only the file name and the display mode are set on objFrmCal here. The other values
			// reach only the file.
			objFrmCal.BackgroundImageFileName = txtBackgroundImageFilename.Text;
			// Checked in order hide, tile, stretch. Any other state, including no radio checked,
			// is saved as zoom.
			if (optHide.Checked)
			{
				transText.WriteLine("Background Image Display Mode = none");
				objFrmCal.BackgroundImageDisplayMode = "none";
			}
			else if (optTile.Checked)
			{
				transText.WriteLine("Background Image Display Mode = tile");
				objFrmCal.BackgroundImageDisplayMode = "tile";
			}
			else if (optStretch.Checked)
			{
				transText.WriteLine("Background Image Display Mode = stretch");
				objFrmCal.BackgroundImageDisplayMode = "stretch";
			}
			else 
			{
				transText.WriteLine("Background Image Display Mode = zoom");
				objFrmCal.BackgroundImageDisplayMode = "zoom";
			}

			// Data Path
			transText.WriteLine("Data Path = " + txtDataPath.Text);
			transText.WriteLine("Print Completed Items = " + (chkPrintCompletedItems.Checked ? "Yes" : "No"));
			transText.WriteLine("Print More = " + (chkPrintMore.Checked ? "Yes" : "No"));
			// SelectedItem is the item string, such as "36", not its index.
			transText.WriteLine("Print Todo List = " + cboTodoListItems.SelectedItem);
			transText.WriteLine("Print Shopping List = " + (chkShoppingList.Checked ? "Yes" : "No"));
			// The license value is passed through unchanged from objFrmCal.
			transText.WriteLine("License = " + objFrmCal.LicenseNumber);
			transText.WriteLine(string.Empty);
			transText.Close();

			// The file keeps the data path exactly as typed. SetDataPath trims it and strips one
			// trailing backslash before using it.
			SetDataPath();

			// create the sample files if not existing
			clsCommon.CreateRequiredPathsAndFiles(Global.DataPath_Options, Global.DataPath_Data);
			
			Close();
		}

		/// <summary>
		/// Sets Global.DataPath_Data in two steps. First it picks the default location from the
		/// startup drive, then it lets a non-blank data path box override that default.
		/// </summary>
		private void SetDataPath()
		{
			// Allow user to overwrite the default or flash drive setting
			try
			{
				// Takes the first character of the startup path as the drive name, for example "E"
				// from "E:\Apps". A path that does not start with a drive letter makes this throw,
				// and the catch reports the error.
				DriveInfo di = new DriveInfo(Application.StartupPath.Substring(0,1));
				if (di.DriveType == DriveType.Removable)
				{
					// flash drive, do not use the AppData folders
					Global.DataPath_Data = Application.StartupPath;
				}
				else
				{
					// On a non-removable drive the default is a fixed subfolder of the local
					// application data folder. It is created if missing, even when the text box
					// then overrides it.
					Global.DataPath_Data = System.Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData)
						+ "\\Dormelix Calendar";
					// if the directory doesn't exist yet, create it
					if (!Directory.Exists(Global.DataPath_Data))
						Directory.CreateDirectory(Global.DataPath_Data);
				}
				// A blank or whitespace-only box keeps the default just chosen.
				if (txtDataPath.Text.Trim() != "")
				{
					string path = txtDataPath.Text.Trim();
					// Removes only one trailing backslash. For example, "D:\Cal\" becomes "D:\Cal"
					// and "C:\" becomes "C:".
					if (path.EndsWith(@"\")) path = path.Substring(0,path.Length - 1);
					Global.DataPath_Data = path;
				}
			}
			catch (Exception ex)
			{
				// An error after the default is assigned leaves that default in
				// Global.DataPath_Data. OK still goes on to create the paths and close the form.
				MessageBox.Show("Error setting new data path. " + ex.Message, "Error", MessageBoxButtons.OK);
			}
		}

		/// <summary>
		/// All the single-sample handlers follow this pattern: set the dialog to the current color,
		/// then apply the new color only when the dialog returns OK. Cancel leaves the sample as it
		/// was.
		/// </summary>
		private void lnkDOWbg_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			colorDialog1.Color = lblColorDOW.BackColor;
			if (colorDialog1.ShowDialog() == DialogResult.OK)
				lblColorDOW.BackColor = colorDialog1.Color;
		}

		private void lnkDOWfg_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			colorDialog1.Color = lblColorDOW.ForeColor;
			if (colorDialog1.ShowDialog() == DialogResult.OK)
				lblColorDOW.ForeColor = colorDialog1.Color;
		}

		/// <summary>
		/// One day background is applied to the day, birthday, completed and holiday samples. This
		/// keeps the rule that btnOK_Click relies on when it saves only lblColorDAY.BackColor.
		/// </summary>
		private void lnkDAYbg_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			colorDialog1.Color = lblColorDAY.BackColor;
			if (colorDialog1.ShowDialog() == DialogResult.OK)
			{
				lblColorDAY.BackColor = colorDialog1.Color;
				lblColorBDAY.BackColor = colorDialog1.Color;
				lblColorCOMPLETE.BackColor = colorDialog1.Color;
				lblColorHOLIDAY.BackColor = colorDialog1.Color;
			}
		}

		/// <summary>
		/// Sets the dialog from the selected-day text color rather than from lblColorDAY. Both are
		/// kept equal here and in BuildControls.
		/// </summary>
		private void lnkDAYfg_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			colorDialog1.Color = lblColorSELECTEDDAY.ForeColor;
			if (colorDialog1.ShowDialog() == DialogResult.OK)
			{
				lblColorDAY.ForeColor = colorDialog1.Color;
				lblColorSELECTEDDAY.ForeColor = colorDialog1.Color;
			}
		}

		private void lnkHOLIDAYfg_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			colorDialog1.Color = lblColorHOLIDAY.ForeColor;
			if (colorDialog1.ShowDialog() == DialogResult.OK)
				lblColorHOLIDAY.ForeColor = colorDialog1.Color;
		}

		private void lnkBDAYfg_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			colorDialog1.Color = lblColorBDAY.ForeColor;
			if (colorDialog1.ShowDialog() == DialogResult.OK)
				lblColorBDAY.ForeColor = colorDialog1.Color;
		}

		private void lnkCOMPLETEfg_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			colorDialog1.Color = lblColorCOMPLETE.ForeColor;
			if (colorDialog1.ShowDialog() == DialogResult.OK)
				lblColorCOMPLETE.ForeColor = colorDialog1.Color;
		}

		/// <summary>
		/// Changes only the selected-day background. Its text color follows the day text link.
		/// </summary>
		private void lnkSELECTEDDAYbg_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			colorDialog1.Color = lblColorSELECTEDDAY.BackColor;
			if (colorDialog1.ShowDialog() == DialogResult.OK)
				lblColorSELECTEDDAY.BackColor = colorDialog1.Color;
		}

		private void lnkFILLbg_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			colorDialog1.Color = lblColorFILL.BackColor;
			if (colorDialog1.ShowDialog() == DialogResult.OK)
				lblColorFILL.BackColor = colorDialog1.Color;
		}

		private void lnkDAYNUMBERbg_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			colorDialog1.Color = lblColorDAYNUMBER.BackColor;
			if (colorDialog1.ShowDialog() == DialogResult.OK)
				lblColorDAYNUMBER.BackColor = colorDialog1.Color;
		}

		private void lnkDAYNUMBERfg_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			colorDialog1.Color = lblColorDAYNUMBER.ForeColor;
			if (colorDialog1.ShowDialog() == DialogResult.OK)
				lblColorDAYNUMBER.ForeColor = colorDialog1.Color;
		}

		/// <summary>
		/// Replaces the sample colors with fixed ARGB defaults. Nothing is saved until OK. The day,
		/// birthday, completed and holiday samples all get the same background value, and the day
		/// and selected-day samples the same text value, keeping the shared-color rules.
		/// </summary>
		private void btnResetColors_Click(object sender, System.EventArgs e)
		{
			lblColorBDAY.ForeColor = System.Drawing.Color.FromArgb(-16678658);
			lblColorBDAY.BackColor = System.Drawing.Color.FromArgb(-1);
			lblColorCOMPLETE.ForeColor = System.Drawing.Color.FromArgb(-2631721);
			lblColorCOMPLETE.BackColor = System.Drawing.Color.FromArgb(-1);
			lblColorDAY.ForeColor = System.Drawing.Color.FromArgb(-16738560);
			lblColorDAY.BackColor = System.Drawing.Color.FromArgb(-1);
			lblColorDAYNUMBER.ForeColor = System.Drawing.Color.FromArgb(-394759);
			lblColorDAYNUMBER.BackColor = System.Drawing.Color.FromArgb(-16777203);
			lblColorDOW.ForeColor = System.Drawing.Color.FromArgb(-460552);
			lblColorDOW.BackColor = System.Drawing.Color.FromArgb(-5789785);
			lblColorFILL.BackColor = System.Drawing.Color.FromArgb(-1118482);
			lblColorHOLIDAY.ForeColor = System.Drawing.Color.FromArgb(-259042);
			lblColorHOLIDAY.BackColor = System.Drawing.Color.FromArgb(-1);
			lblColorSELECTEDDAY.ForeColor = System.Drawing.Color.FromArgb(-16738560);
			lblColorSELECTEDDAY.BackColor = System.Drawing.Color.FromArgb(-2360102);
		}

		/// <summary>
		/// Does nothing on load. The controls are filled by BuildControls instead.
		/// </summary>
		private void frmOptions_Load(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Wired to btnBrowseFile. Any result other than Cancel puts the chosen full file path in
		/// the box.
		/// </summary>
		private void btnBrowse_Click(object sender, System.EventArgs e)
		{
			openFileDialog1.FileName = txtBackgroundImageFilename.Text;
			openFileDialog1.Title = "Select Background Image";
			if (openFileDialog1.ShowDialog() != System.Windows.Forms.DialogResult.Cancel)
			{
				txtBackgroundImageFilename.Text = openFileDialog1.FileName;
			}
		}

		private void btnBrowsePath_Click(object sender, System.EventArgs e)
		{
			// The same folder dialog serves both the background path and the data path, so it is
			// always set to the box it edits before it opens.
			folderBrowserDialog1.SelectedPath = txtBackgroundImagePath.Text;
			if (folderBrowserDialog1.ShowDialog() != System.Windows.Forms.DialogResult.Cancel)
			{
				txtBackgroundImagePath.Text = folderBrowserDialog1.SelectedPath;
			}
		}

		/// <summary>
		/// Builds and shows the filename pattern help text. It changes no settings.
		/// </summary>
		private void lnkBackgroundHelp_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			string strMsg = string.Empty;
			strMsg = "If you want to specify which image file is displayed on each month, you\n";
			strMsg += "must give them specific file names. The following wildcards are checked\n";
			strMsg += "when determining which image file to display as the background.\n\n";
			strMsg += "*yyyymm*.ext\n";
			strMsg += "*mmyyyy*.ext\n";
			strMsg += "*January*yyyy*.ext\n";
			strMsg += "*Jan*yyyy*.ext\n";
			strMsg += "*January*.ext\n";
			strMsg += "*Jan*.ext\n";
			strMsg += "*mm*.ext\n\n";
			strMsg += "*=any character, yyyy=year, mm=month, ext=file extension";
			
			MessageBox.Show(strMsg, "How to name image files", MessageBoxButtons.OK);
		}

		/// <summary>
		/// The chosen folder takes effect only when OK runs SetDataPath.
		/// </summary>
		private void btnBrowseDataPath_Click(object sender, System.EventArgs e)
		{
			folderBrowserDialog1.SelectedPath = txtDataPath.Text;
			if (folderBrowserDialog1.ShowDialog() != System.Windows.Forms.DialogResult.Cancel)
			{
				txtDataPath.Text = folderBrowserDialog1.SelectedPath;
			}
		}

		/// <summary> Clean up any resources being used. </summary>
		protected override void Dispose( bool disposing )
		{
			// Only managed components are released here. The base class then disposes the form and
			// its controls.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.colorDialog1 = new System.Windows.Forms.ColorDialog();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
			this.fontDialog1 = new System.Windows.Forms.FontDialog();
			this.tabPage4 = new System.Windows.Forms.TabPage();
			this.lnkBackgroundHelp = new System.Windows.Forms.LinkLabel();
			this.btnBrowsePath = new System.Windows.Forms.Button();
			this.txtBackgroundImagePath = new System.Windows.Forms.TextBox();
			this.txtBackgroundImageFilename = new System.Windows.Forms.TextBox();
			this.lblBackgroundPath = new System.Windows.Forms.Label();
			this.optStretch = new System.Windows.Forms.RadioButton();
			this.optZoom = new System.Windows.Forms.RadioButton();
			this.optTile = new System.Windows.Forms.RadioButton();
			this.optHide = new System.Windows.Forms.RadioButton();
			this.lblImageInfo = new System.Windows.Forms.Label();
			this.btnBrowseFile = new System.Windows.Forms.Button();
			this.lblBackgroundImage = new System.Windows.Forms.Label();
			this.tabPage5 = new System.Windows.Forms.TabPage();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.chkPrintMore = new System.Windows.Forms.CheckBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.chkPrintCompletedItems = new System.Windows.Forms.CheckBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.chkShoppingList = new System.Windows.Forms.CheckBox();
			this.lblTodoListItems = new System.Windows.Forms.Label();
			this.cboTodoListItems = new System.Windows.Forms.ComboBox();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.btnResetColors = new System.Windows.Forms.Button();
			this.lnkFILLbg = new System.Windows.Forms.LinkLabel();
			this.lblColorFILL = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.lnkDAYNUMBERfg = new System.Windows.Forms.LinkLabel();
			this.lnkDAYNUMBERbg = new System.Windows.Forms.LinkLabel();
			this.lblColorDAYNUMBER = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.lnkSELECTEDDAYbg = new System.Windows.Forms.LinkLabel();
			this.lblColorSELECTEDDAY = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.lnkCOMPLETEfg = new System.Windows.Forms.LinkLabel();
			this.lblColorCOMPLETE = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.lnkBDAYfg = new System.Windows.Forms.LinkLabel();
			this.lblColorBDAY = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.lnkHOLIDAYfg = new System.Windows.Forms.LinkLabel();
			this.lblColorHOLIDAY = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.lnkDAYfg = new System.Windows.Forms.LinkLabel();
			this.lnkDAYbg = new System.Windows.Forms.LinkLabel();
			this.lblColorDAY = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.lnkDOWfg = new System.Windows.Forms.LinkLabel();
			this.lnkDOWbg = new System.Windows.Forms.LinkLabel();
			this.lblColorDOW = new System.Windows.Forms.Label();
			this.lblDOW = new System.Windows.Forms.Label();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.chkPrintBackground = new System.Windows.Forms.CheckBox();
			this.chkHolidays = new System.Windows.Forms.CheckBox();
			this.chkBirthdays = new System.Windows.Forms.CheckBox();
			this.chkJournal = new System.Windows.Forms.CheckBox();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.btnBrowseDataPath = new System.Windows.Forms.Button();
			this.txtDataPath = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.tabPage4.SuspendLayout();
			this.tabPage5.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(293, 301);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(61, 23);
			this.btnCancel.TabIndex = 99;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(360, 301);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(62, 23);
			this.btnOK.TabIndex = 100;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// colorDialog1
			// 
			this.colorDialog1.AnyColor = true;
			this.colorDialog1.FullOpen = true;
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.FileName = "openFileDialog1";
			// 
			// tabPage4
			// 
			this.tabPage4.Controls.Add(this.lnkBackgroundHelp);
			this.tabPage4.Controls.Add(this.btnBrowsePath);
			this.tabPage4.Controls.Add(this.txtBackgroundImagePath);
			this.tabPage4.Controls.Add(this.txtBackgroundImageFilename);
			this.tabPage4.Controls.Add(this.lblBackgroundPath);
			this.tabPage4.Controls.Add(this.optStretch);
			this.tabPage4.Controls.Add(this.optZoom);
			this.tabPage4.Controls.Add(this.optTile);
			this.tabPage4.Controls.Add(this.optHide);
			this.tabPage4.Controls.Add(this.lblImageInfo);
			this.tabPage4.Controls.Add(this.btnBrowseFile);
			this.tabPage4.Controls.Add(this.lblBackgroundImage);
			this.tabPage4.Location = new System.Drawing.Point(4, 22);
			this.tabPage4.Name = "tabPage4";
			this.tabPage4.Size = new System.Drawing.Size(409, 262);
			this.tabPage4.TabIndex = 4;
			this.tabPage4.Text = "Background";
			this.tabPage4.UseVisualStyleBackColor = true;
			// 
			// lnkBackgroundHelp
			// 
			this.lnkBackgroundHelp.AutoSize = true;
			this.lnkBackgroundHelp.Location = new System.Drawing.Point(9, 82);
			this.lnkBackgroundHelp.Name = "lnkBackgroundHelp";
			this.lnkBackgroundHelp.Size = new System.Drawing.Size(122, 13);
			this.lnkBackgroundHelp.TabIndex = 3;
			this.lnkBackgroundHelp.TabStop = true;
			this.lnkBackgroundHelp.Text = "How to name image files";
			this.lnkBackgroundHelp.VisitedLinkColor = System.Drawing.Color.Blue;
			this.lnkBackgroundHelp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkBackgroundHelp_LinkClicked);
			// 
			// btnBrowsePath
			// 
			this.btnBrowsePath.Location = new System.Drawing.Point(370, 26);
			this.btnBrowsePath.Name = "btnBrowsePath";
			this.btnBrowsePath.Size = new System.Drawing.Size(24, 20);
			this.btnBrowsePath.TabIndex = 2;
			this.btnBrowsePath.Text = "...";
			this.btnBrowsePath.UseVisualStyleBackColor = true;
			this.btnBrowsePath.Click += new System.EventHandler(this.btnBrowsePath_Click);
			// 
			// txtBackgroundImagePath
			// 
			this.txtBackgroundImagePath.Location = new System.Drawing.Point(12, 27);
			this.txtBackgroundImagePath.Multiline = true;
			this.txtBackgroundImagePath.Name = "txtBackgroundImagePath";
			this.txtBackgroundImagePath.Size = new System.Drawing.Size(352, 52);
			this.txtBackgroundImagePath.TabIndex = 1;
			// 
			// txtBackgroundImageFilename
			// 
			this.txtBackgroundImageFilename.Location = new System.Drawing.Point(12, 132);
			this.txtBackgroundImageFilename.Multiline = true;
			this.txtBackgroundImageFilename.Name = "txtBackgroundImageFilename";
			this.txtBackgroundImageFilename.Size = new System.Drawing.Size(352, 52);
			this.txtBackgroundImageFilename.TabIndex = 4;
			// 
			// lblBackgroundPath
			// 
			this.lblBackgroundPath.AutoSize = true;
			this.lblBackgroundPath.Location = new System.Drawing.Point(9, 11);
			this.lblBackgroundPath.Name = "lblBackgroundPath";
			this.lblBackgroundPath.Size = new System.Drawing.Size(125, 13);
			this.lblBackgroundPath.TabIndex = 12;
			this.lblBackgroundPath.Text = "Background Image Path:";
			// 
			// optStretch
			// 
			this.optStretch.AutoSize = true;
			this.optStretch.Location = new System.Drawing.Point(180, 228);
			this.optStretch.Name = "optStretch";
			this.optStretch.Size = new System.Drawing.Size(59, 17);
			this.optStretch.TabIndex = 9;
			this.optStretch.TabStop = true;
			this.optStretch.Text = "Stretch";
			this.optStretch.UseVisualStyleBackColor = true;
			// 
			// optZoom
			// 
			this.optZoom.AutoSize = true;
			this.optZoom.Location = new System.Drawing.Point(119, 228);
			this.optZoom.Name = "optZoom";
			this.optZoom.Size = new System.Drawing.Size(52, 17);
			this.optZoom.TabIndex = 8;
			this.optZoom.TabStop = true;
			this.optZoom.Text = "Zoom";
			this.optZoom.UseVisualStyleBackColor = true;
			// 
			// optTile
			// 
			this.optTile.AutoSize = true;
			this.optTile.Location = new System.Drawing.Point(68, 228);
			this.optTile.Name = "optTile";
			this.optTile.Size = new System.Drawing.Size(42, 17);
			this.optTile.TabIndex = 7;
			this.optTile.TabStop = true;
			this.optTile.Text = "Tile";
			this.optTile.UseVisualStyleBackColor = true;
			// 
			// optHide
			// 
			this.optHide.AutoSize = true;
			this.optHide.Location = new System.Drawing.Point(12, 228);
			this.optHide.Name = "optHide";
			this.optHide.Size = new System.Drawing.Size(47, 17);
			this.optHide.TabIndex = 6;
			this.optHide.TabStop = true;
			this.optHide.Text = "Hide";
			this.optHide.UseVisualStyleBackColor = true;
			// 
			// lblImageInfo
			// 
			this.lblImageInfo.Location = new System.Drawing.Point(9, 186);
			this.lblImageInfo.Name = "lblImageInfo";
			this.lblImageInfo.Size = new System.Drawing.Size(355, 26);
			this.lblImageInfo.TabIndex = 7;
			this.lblImageInfo.Text = "If you want a specific image to display, then enter it here.\r\nOtherwise, one will be chosen for you.";
			// 
			// btnBrowseFile
			// 
			this.btnBrowseFile.Location = new System.Drawing.Point(370, 131);
			this.btnBrowseFile.Name = "btnBrowseFile";
			this.btnBrowseFile.Size = new System.Drawing.Size(24, 20);
			this.btnBrowseFile.TabIndex = 5;
			this.btnBrowseFile.Text = "...";
			this.btnBrowseFile.UseVisualStyleBackColor = true;
			this.btnBrowseFile.Click += new System.EventHandler(this.btnBrowse_Click);
			// 
			// lblBackgroundImage
			// 
			this.lblBackgroundImage.AutoSize = true;
			this.lblBackgroundImage.Location = new System.Drawing.Point(9, 116);
			this.lblBackgroundImage.Name = "lblBackgroundImage";
			this.lblBackgroundImage.Size = new System.Drawing.Size(160, 13);
			this.lblBackgroundImage.TabIndex = 0;
			this.lblBackgroundImage.Text = "Specific Background Image File:";
			// 
			// tabPage5
			// 
			this.tabPage5.Controls.Add(this.groupBox3);
			this.tabPage5.Controls.Add(this.groupBox2);
			this.tabPage5.Controls.Add(this.groupBox1);
			this.tabPage5.Location = new System.Drawing.Point(4, 22);
			this.tabPage5.Name = "tabPage5";
			this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage5.Size = new System.Drawing.Size(409, 262);
			this.tabPage5.TabIndex = 5;
			this.tabPage5.Text = "Printing";
			this.tabPage5.UseVisualStyleBackColor = true;
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.chkPrintMore);
			this.groupBox3.Location = new System.Drawing.Point(9, 59);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(394, 43);
			this.groupBox3.TabIndex = 3;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Calendar";
			// 
			// chkPrintMore
			// 
			this.chkPrintMore.AutoSize = true;
			this.chkPrintMore.Location = new System.Drawing.Point(10, 19);
			this.chkPrintMore.Name = "chkPrintMore";
			this.chkPrintMore.Size = new System.Drawing.Size(127, 17);
			this.chkPrintMore.TabIndex = 1;
			this.chkPrintMore.Text = "Indicate \"more\" items";
			this.chkPrintMore.UseVisualStyleBackColor = true;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.chkPrintCompletedItems);
			this.groupBox2.Location = new System.Drawing.Point(9, 8);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(394, 45);
			this.groupBox2.TabIndex = 2;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "General";
			// 
			// chkPrintCompletedItems
			// 
			this.chkPrintCompletedItems.AutoSize = true;
			this.chkPrintCompletedItems.Location = new System.Drawing.Point(10, 19);
			this.chkPrintCompletedItems.Name = "chkPrintCompletedItems";
			this.chkPrintCompletedItems.Size = new System.Drawing.Size(126, 17);
			this.chkPrintCompletedItems.TabIndex = 0;
			this.chkPrintCompletedItems.Text = "Print completed items";
			this.chkPrintCompletedItems.UseVisualStyleBackColor = true;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.chkShoppingList);
			this.groupBox1.Controls.Add(this.lblTodoListItems);
			this.groupBox1.Controls.Add(this.cboTodoListItems);
			this.groupBox1.Location = new System.Drawing.Point(9, 108);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(394, 84);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Day sheet";
			// 
			// chkShoppingList
			// 
			this.chkShoppingList.AutoSize = true;
			this.chkShoppingList.Location = new System.Drawing.Point(10, 25);
			this.chkShoppingList.Name = "chkShoppingList";
			this.chkShoppingList.Size = new System.Drawing.Size(108, 17);
			this.chkShoppingList.TabIndex = 2;
			this.chkShoppingList.Text = "Print shopping list";
			this.chkShoppingList.UseVisualStyleBackColor = true;
			// 
			// lblTodoListItems
			// 
			this.lblTodoListItems.AutoSize = true;
			this.lblTodoListItems.Location = new System.Drawing.Point(74, 52);
			this.lblTodoListItems.Name = "lblTodoListItems";
			this.lblTodoListItems.Size = new System.Drawing.Size(157, 13);
			this.lblTodoListItems.TabIndex = 2;
			this.lblTodoListItems.Text = "Number of todo list items to print";
			// 
			// cboTodoListItems
			// 
			this.cboTodoListItems.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboTodoListItems.FormattingEnabled = true;
			this.cboTodoListItems.Items.AddRange(new object[] {
            "0",
            "12",
            "24",
            "36",
            "48"});
			this.cboTodoListItems.Location = new System.Drawing.Point(10, 49);
			this.cboTodoListItems.Name = "cboTodoListItems";
			this.cboTodoListItems.Size = new System.Drawing.Size(58, 21);
			this.cboTodoListItems.TabIndex = 3;
			// 
			// tabPage3
			// 
			this.tabPage3.Controls.Add(this.btnResetColors);
			this.tabPage3.Controls.Add(this.lnkFILLbg);
			this.tabPage3.Controls.Add(this.lblColorFILL);
			this.tabPage3.Controls.Add(this.label16);
			this.tabPage3.Controls.Add(this.lnkDAYNUMBERfg);
			this.tabPage3.Controls.Add(this.lnkDAYNUMBERbg);
			this.tabPage3.Controls.Add(this.lblColorDAYNUMBER);
			this.tabPage3.Controls.Add(this.label13);
			this.tabPage3.Controls.Add(this.lnkSELECTEDDAYbg);
			this.tabPage3.Controls.Add(this.lblColorSELECTEDDAY);
			this.tabPage3.Controls.Add(this.label11);
			this.tabPage3.Controls.Add(this.lnkCOMPLETEfg);
			this.tabPage3.Controls.Add(this.lblColorCOMPLETE);
			this.tabPage3.Controls.Add(this.label9);
			this.tabPage3.Controls.Add(this.lnkBDAYfg);
			this.tabPage3.Controls.Add(this.lblColorBDAY);
			this.tabPage3.Controls.Add(this.label5);
			this.tabPage3.Controls.Add(this.lnkHOLIDAYfg);
			this.tabPage3.Controls.Add(this.lblColorHOLIDAY);
			this.tabPage3.Controls.Add(this.label3);
			this.tabPage3.Controls.Add(this.lnkDAYfg);
			this.tabPage3.Controls.Add(this.lnkDAYbg);
			this.tabPage3.Controls.Add(this.lblColorDAY);
			this.tabPage3.Controls.Add(this.label1);
			this.tabPage3.Controls.Add(this.lnkDOWfg);
			this.tabPage3.Controls.Add(this.lnkDOWbg);
			this.tabPage3.Controls.Add(this.lblColorDOW);
			this.tabPage3.Controls.Add(this.lblDOW);
			this.tabPage3.Location = new System.Drawing.Point(4, 22);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage3.Size = new System.Drawing.Size(409, 262);
			this.tabPage3.TabIndex = 2;
			this.tabPage3.Text = "Colors";
			this.tabPage3.UseVisualStyleBackColor = true;
			// 
			// btnResetColors
			// 
			this.btnResetColors.Location = new System.Drawing.Point(12, 216);
			this.btnResetColors.Name = "btnResetColors";
			this.btnResetColors.Size = new System.Drawing.Size(91, 23);
			this.btnResetColors.TabIndex = 21;
			this.btnResetColors.Text = "Reset Colors";
			this.btnResetColors.UseVisualStyleBackColor = true;
			this.btnResetColors.Click += new System.EventHandler(this.btnResetColors_Click);
			// 
			// lnkFILLbg
			// 
			this.lnkFILLbg.AutoSize = true;
			this.lnkFILLbg.Location = new System.Drawing.Point(161, 141);
			this.lnkFILLbg.Name = "lnkFILLbg";
			this.lnkFILLbg.Size = new System.Drawing.Size(64, 13);
			this.lnkFILLbg.TabIndex = 18;
			this.lnkFILLbg.TabStop = true;
			this.lnkFILLbg.Text = "background";
			this.lnkFILLbg.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkFILLbg_LinkClicked);
			// 
			// lblColorFILL
			// 
			this.lblColorFILL.AutoSize = true;
			this.lblColorFILL.BackColor = System.Drawing.Color.White;
			this.lblColorFILL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblColorFILL.Location = new System.Drawing.Point(98, 141);
			this.lblColorFILL.Name = "lblColorFILL";
			this.lblColorFILL.Size = new System.Drawing.Size(39, 15);
			this.lblColorFILL.TabIndex = 34;
			this.lblColorFILL.Text = "          ";
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(30, 141);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(31, 13);
			this.label16.TabIndex = 33;
			this.label16.Text = "Filler:";
			// 
			// lnkDAYNUMBERfg
			// 
			this.lnkDAYNUMBERfg.AutoSize = true;
			this.lnkDAYNUMBERfg.Location = new System.Drawing.Point(232, 164);
			this.lnkDAYNUMBERfg.Name = "lnkDAYNUMBERfg";
			this.lnkDAYNUMBERfg.Size = new System.Drawing.Size(24, 13);
			this.lnkDAYNUMBERfg.TabIndex = 20;
			this.lnkDAYNUMBERfg.TabStop = true;
			this.lnkDAYNUMBERfg.Text = "text";
			this.lnkDAYNUMBERfg.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkDAYNUMBERfg_LinkClicked);
			// 
			// lnkDAYNUMBERbg
			// 
			this.lnkDAYNUMBERbg.AutoSize = true;
			this.lnkDAYNUMBERbg.Location = new System.Drawing.Point(161, 164);
			this.lnkDAYNUMBERbg.Name = "lnkDAYNUMBERbg";
			this.lnkDAYNUMBERbg.Size = new System.Drawing.Size(64, 13);
			this.lnkDAYNUMBERbg.TabIndex = 19;
			this.lnkDAYNUMBERbg.TabStop = true;
			this.lnkDAYNUMBERbg.Text = "background";
			this.lnkDAYNUMBERbg.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkDAYNUMBERbg_LinkClicked);
			// 
			// lblColorDAYNUMBER
			// 
			this.lblColorDAYNUMBER.AutoSize = true;
			this.lblColorDAYNUMBER.BackColor = System.Drawing.Color.White;
			this.lblColorDAYNUMBER.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblColorDAYNUMBER.Location = new System.Drawing.Point(98, 162);
			this.lblColorDAYNUMBER.Name = "lblColorDAYNUMBER";
			this.lblColorDAYNUMBER.Size = new System.Drawing.Size(21, 15);
			this.lblColorDAYNUMBER.TabIndex = 30;
			this.lblColorDAYNUMBER.Text = "12";
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(9, 162);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(69, 13);
			this.label13.TabIndex = 29;
			this.label13.Text = "Day Number:";
			// 
			// lnkSELECTEDDAYbg
			// 
			this.lnkSELECTEDDAYbg.AutoSize = true;
			this.lnkSELECTEDDAYbg.Location = new System.Drawing.Point(161, 121);
			this.lnkSELECTEDDAYbg.Name = "lnkSELECTEDDAYbg";
			this.lnkSELECTEDDAYbg.Size = new System.Drawing.Size(64, 13);
			this.lnkSELECTEDDAYbg.TabIndex = 17;
			this.lnkSELECTEDDAYbg.TabStop = true;
			this.lnkSELECTEDDAYbg.Text = "background";
			this.lnkSELECTEDDAYbg.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkSELECTEDDAYbg_LinkClicked);
			// 
			// lblColorSELECTEDDAY
			// 
			this.lblColorSELECTEDDAY.AutoSize = true;
			this.lblColorSELECTEDDAY.BackColor = System.Drawing.Color.White;
			this.lblColorSELECTEDDAY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblColorSELECTEDDAY.Location = new System.Drawing.Point(98, 121);
			this.lblColorSELECTEDDAY.Name = "lblColorSELECTEDDAY";
			this.lblColorSELECTEDDAY.Size = new System.Drawing.Size(38, 15);
			this.lblColorSELECTEDDAY.TabIndex = 27;
			this.lblColorSELECTEDDAY.Text = "Item 1";
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(30, 121);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(44, 13);
			this.label11.TabIndex = 26;
			this.label11.Text = "Current:";
			// 
			// lnkCOMPLETEfg
			// 
			this.lnkCOMPLETEfg.AutoSize = true;
			this.lnkCOMPLETEfg.Location = new System.Drawing.Point(231, 101);
			this.lnkCOMPLETEfg.Name = "lnkCOMPLETEfg";
			this.lnkCOMPLETEfg.Size = new System.Drawing.Size(24, 13);
			this.lnkCOMPLETEfg.TabIndex = 16;
			this.lnkCOMPLETEfg.TabStop = true;
			this.lnkCOMPLETEfg.Text = "text";
			this.lnkCOMPLETEfg.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkCOMPLETEfg_LinkClicked);
			// 
			// lblColorCOMPLETE
			// 
			this.lblColorCOMPLETE.AutoSize = true;
			this.lblColorCOMPLETE.BackColor = System.Drawing.Color.White;
			this.lblColorCOMPLETE.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblColorCOMPLETE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular | System.Drawing.FontStyle.Strikeout))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblColorCOMPLETE.Location = new System.Drawing.Point(98, 101);
			this.lblColorCOMPLETE.Name = "lblColorCOMPLETE";
			this.lblColorCOMPLETE.Size = new System.Drawing.Size(53, 15);
			this.lblColorCOMPLETE.TabIndex = 24;
			this.lblColorCOMPLETE.Text = "Complete";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(30, 101);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(60, 13);
			this.label9.TabIndex = 23;
			this.label9.Text = "Completed:";
			// 
			// lnkBDAYfg
			// 
			this.lnkBDAYfg.AutoSize = true;
			this.lnkBDAYfg.Location = new System.Drawing.Point(231, 78);
			this.lnkBDAYfg.Name = "lnkBDAYfg";
			this.lnkBDAYfg.Size = new System.Drawing.Size(24, 13);
			this.lnkBDAYfg.TabIndex = 14;
			this.lnkBDAYfg.TabStop = true;
			this.lnkBDAYfg.Text = "text";
			this.lnkBDAYfg.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkBDAYfg_LinkClicked);
			// 
			// lblColorBDAY
			// 
			this.lblColorBDAY.AutoSize = true;
			this.lblColorBDAY.BackColor = System.Drawing.Color.White;
			this.lblColorBDAY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblColorBDAY.Location = new System.Drawing.Point(98, 78);
			this.lblColorBDAY.Name = "lblColorBDAY";
			this.lblColorBDAY.Size = new System.Drawing.Size(60, 15);
			this.lblColorBDAY.TabIndex = 18;
			this.lblColorBDAY.Text = "Mary (#18)";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(30, 78);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(48, 13);
			this.label5.TabIndex = 17;
			this.label5.Text = "Birthday:";
			// 
			// lnkHOLIDAYfg
			// 
			this.lnkHOLIDAYfg.AutoSize = true;
			this.lnkHOLIDAYfg.Location = new System.Drawing.Point(231, 56);
			this.lnkHOLIDAYfg.Name = "lnkHOLIDAYfg";
			this.lnkHOLIDAYfg.Size = new System.Drawing.Size(24, 13);
			this.lnkHOLIDAYfg.TabIndex = 13;
			this.lnkHOLIDAYfg.TabStop = true;
			this.lnkHOLIDAYfg.Text = "text";
			this.lnkHOLIDAYfg.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkHOLIDAYfg_LinkClicked);
			// 
			// lblColorHOLIDAY
			// 
			this.lblColorHOLIDAY.AutoSize = true;
			this.lblColorHOLIDAY.BackColor = System.Drawing.Color.White;
			this.lblColorHOLIDAY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblColorHOLIDAY.Location = new System.Drawing.Point(98, 56);
			this.lblColorHOLIDAY.Name = "lblColorHOLIDAY";
			this.lblColorHOLIDAY.Size = new System.Drawing.Size(54, 15);
			this.lblColorHOLIDAY.TabIndex = 15;
			this.lblColorHOLIDAY.Text = "Christmas";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(30, 56);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(45, 13);
			this.label3.TabIndex = 14;
			this.label3.Text = "Holiday:";
			// 
			// lnkDAYfg
			// 
			this.lnkDAYfg.AutoSize = true;
			this.lnkDAYfg.Location = new System.Drawing.Point(231, 34);
			this.lnkDAYfg.Name = "lnkDAYfg";
			this.lnkDAYfg.Size = new System.Drawing.Size(24, 13);
			this.lnkDAYfg.TabIndex = 11;
			this.lnkDAYfg.TabStop = true;
			this.lnkDAYfg.Text = "text";
			this.lnkDAYfg.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkDAYfg_LinkClicked);
			// 
			// lnkDAYbg
			// 
			this.lnkDAYbg.AutoSize = true;
			this.lnkDAYbg.Location = new System.Drawing.Point(162, 34);
			this.lnkDAYbg.Name = "lnkDAYbg";
			this.lnkDAYbg.Size = new System.Drawing.Size(64, 13);
			this.lnkDAYbg.TabIndex = 10;
			this.lnkDAYbg.TabStop = true;
			this.lnkDAYbg.Text = "background";
			this.lnkDAYbg.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkDAYbg_LinkClicked);
			// 
			// lblColorDAY
			// 
			this.lblColorDAY.AutoSize = true;
			this.lblColorDAY.BackColor = System.Drawing.Color.White;
			this.lblColorDAY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblColorDAY.Location = new System.Drawing.Point(98, 34);
			this.lblColorDAY.Name = "lblColorDAY";
			this.lblColorDAY.Size = new System.Drawing.Size(38, 15);
			this.lblColorDAY.TabIndex = 11;
			this.lblColorDAY.Text = "Item 1";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(9, 34);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(29, 13);
			this.label1.TabIndex = 10;
			this.label1.Text = "Day:";
			// 
			// lnkDOWfg
			// 
			this.lnkDOWfg.AutoSize = true;
			this.lnkDOWfg.Location = new System.Drawing.Point(232, 12);
			this.lnkDOWfg.Name = "lnkDOWfg";
			this.lnkDOWfg.Size = new System.Drawing.Size(24, 13);
			this.lnkDOWfg.TabIndex = 9;
			this.lnkDOWfg.TabStop = true;
			this.lnkDOWfg.Text = "text";
			this.lnkDOWfg.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkDOWfg_LinkClicked);
			// 
			// lnkDOWbg
			// 
			this.lnkDOWbg.AutoSize = true;
			this.lnkDOWbg.Location = new System.Drawing.Point(162, 12);
			this.lnkDOWbg.Name = "lnkDOWbg";
			this.lnkDOWbg.Size = new System.Drawing.Size(64, 13);
			this.lnkDOWbg.TabIndex = 8;
			this.lnkDOWbg.TabStop = true;
			this.lnkDOWbg.Text = "background";
			this.lnkDOWbg.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkDOWbg_LinkClicked);
			// 
			// lblColorDOW
			// 
			this.lblColorDOW.AutoSize = true;
			this.lblColorDOW.BackColor = System.Drawing.Color.White;
			this.lblColorDOW.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblColorDOW.Location = new System.Drawing.Point(98, 12);
			this.lblColorDOW.Name = "lblColorDOW";
			this.lblColorDOW.Size = new System.Drawing.Size(55, 15);
			this.lblColorDOW.TabIndex = 1;
			this.lblColorDOW.Text = "Mon  Tue";
			// 
			// lblDOW
			// 
			this.lblDOW.AutoSize = true;
			this.lblDOW.Location = new System.Drawing.Point(9, 12);
			this.lblDOW.Name = "lblDOW";
			this.lblDOW.Size = new System.Drawing.Size(70, 13);
			this.lblDOW.TabIndex = 0;
			this.lblDOW.Text = "Day of week:";
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.chkPrintBackground);
			this.tabPage1.Controls.Add(this.chkHolidays);
			this.tabPage1.Controls.Add(this.chkBirthdays);
			this.tabPage1.Controls.Add(this.chkJournal);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(409, 262);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "Show";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// chkPrintBackground
			// 
			this.chkPrintBackground.AutoSize = true;
			this.chkPrintBackground.Location = new System.Drawing.Point(12, 80);
			this.chkPrintBackground.Name = "chkPrintBackground";
			this.chkPrintBackground.Size = new System.Drawing.Size(166, 17);
			this.chkPrintBackground.TabIndex = 6;
			this.chkPrintBackground.Text = "Print background on calendar";
			this.chkPrintBackground.UseVisualStyleBackColor = true;
			// 
			// chkHolidays
			// 
			this.chkHolidays.AutoSize = true;
			this.chkHolidays.Location = new System.Drawing.Point(12, 35);
			this.chkHolidays.Name = "chkHolidays";
			this.chkHolidays.Size = new System.Drawing.Size(94, 17);
			this.chkHolidays.TabIndex = 1;
			this.chkHolidays.Text = "Show holidays";
			this.chkHolidays.UseVisualStyleBackColor = true;
			// 
			// chkBirthdays
			// 
			this.chkBirthdays.AutoSize = true;
			this.chkBirthdays.Location = new System.Drawing.Point(12, 12);
			this.chkBirthdays.Name = "chkBirthdays";
			this.chkBirthdays.Size = new System.Drawing.Size(172, 17);
			this.chkBirthdays.TabIndex = 0;
			this.chkBirthdays.Text = "Show anniversaries && birthdays";
			this.chkBirthdays.UseVisualStyleBackColor = true;
			// 
			// chkJournal
			// 
			this.chkJournal.AutoSize = true;
			this.chkJournal.Location = new System.Drawing.Point(12, 58);
			this.chkJournal.Name = "chkJournal";
			this.chkJournal.Size = new System.Drawing.Size(115, 17);
			this.chkJournal.TabIndex = 2;
			this.chkJournal.Text = "Show journal icons";
			this.chkJournal.UseVisualStyleBackColor = true;
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage3);
			this.tabControl1.Controls.Add(this.tabPage5);
			this.tabControl1.Controls.Add(this.tabPage4);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Location = new System.Drawing.Point(9, 7);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(417, 288);
			this.tabControl1.TabIndex = 17;
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.btnBrowseDataPath);
			this.tabPage2.Controls.Add(this.txtDataPath);
			this.tabPage2.Controls.Add(this.label2);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(409, 262);
			this.tabPage2.TabIndex = 6;
			this.tabPage2.Text = "Data Location";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// btnBrowseDataPath
			// 
			this.btnBrowseDataPath.Location = new System.Drawing.Point(370, 26);
			this.btnBrowseDataPath.Name = "btnBrowseDataPath";
			this.btnBrowseDataPath.Size = new System.Drawing.Size(24, 20);
			this.btnBrowseDataPath.TabIndex = 2;
			this.btnBrowseDataPath.Text = "...";
			this.btnBrowseDataPath.UseVisualStyleBackColor = true;
			this.btnBrowseDataPath.Click += new System.EventHandler(this.btnBrowseDataPath_Click);
			// 
			// txtDataPath
			// 
			this.txtDataPath.Location = new System.Drawing.Point(12, 27);
			this.txtDataPath.Multiline = true;
			this.txtDataPath.Name = "txtDataPath";
			this.txtDataPath.Size = new System.Drawing.Size(352, 52);
			this.txtDataPath.TabIndex = 1;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(9, 11);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(58, 13);
			this.label2.TabIndex = 15;
			this.label2.Text = "Data Path:";
			// 
			// frmOptions
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(434, 336);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmOptions";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Calendar Options";
			this.Load += new System.EventHandler(this.frmOptions_Load);
			this.tabPage4.ResumeLayout(false);
			this.tabPage4.PerformLayout();
			this.tabPage5.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.tabPage3.ResumeLayout(false);
			this.tabPage3.PerformLayout();
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			this.tabControl1.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.tabPage2.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
