/*
 * Searches the calendar file cal.txt for lines that contain every space-separated term typed in.
 * With "search all text files" chosen, it also searches journal, document and list files under
 * Global.DataPath_Data, then shows the hits in a sorted grid. Find builds a list of
 * clsFoundDayItem objects, sorts them by SortKey and binds the list to gridFound. The double-click
 * and Enter handlers read rows back by column position. Choosing a calendar hit stores its date in
 * the public Selected fields and sets DialogResult to OK, while any other hit opens its file in
 * Notepad and leaves the form open.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Diagnostics;
using System.Collections;
using System.ComponentModel;

namespace cal
{
	/// <summary>
	/// Summary description for frmFind.
	/// </summary>
	public class frmFind : System.Windows.Forms.Form
	{
		/// <summary>
		/// Date, file name and full path of the chosen hit, filled from the grid row by the
		/// double-click and Enter handlers and reset to 0 or empty by Escape and Close.
		/// </summary>
		public int SelectedM = 0;
		public int SelectedD = 0;
		public int SelectedY = 0;
		public string SelectedFilename = string.Empty;
		public string SelectedPathWithFilename = string.Empty;
		/// <summary>
		/// Rebuilt on every Find and bound directly to gridFound as its DataSource.
		/// </summary>
		ArrayList FoundDayItems;
		private clsFoundDayItem objFoundDayItem;
		private System.Windows.Forms.Panel pTop;
		private System.Windows.Forms.TextBox txtFind;
		private System.Windows.Forms.Label lblFind;
		private System.Windows.Forms.Panel pBottom;
		private System.Windows.Forms.Panel pMain;
		private System.Windows.Forms.Button btnFind;
		private System.Windows.Forms.DataGridView gridFound;
		private System.Windows.Forms.Label lblBottom;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.Button btnReset;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.RadioButton optAll;
		private System.Windows.Forms.RadioButton optCalOnly;
		private System.Windows.Forms.ProgressBar progressBar1;
		private System.Windows.Forms.DataGridViewTextBoxColumn Filename;
		private System.Windows.Forms.DataGridViewTextBoxColumn DateString;
		private System.Windows.Forms.DataGridViewTextBoxColumn Description;
		private System.Windows.Forms.DataGridViewTextBoxColumn PathWithFilename;
		private System.Windows.Forms.DataGridViewTextBoxColumn m;
		private System.Windows.Forms.DataGridViewTextBoxColumn d;
		private System.Windows.Forms.DataGridViewTextBoxColumn y;
		private System.Windows.Forms.DataGridViewTextBoxColumn SortKey;

		/// <summary>
		/// Program passed to clsCommon.OpenFileInWindow when a hit from any file other than cal.txt
		/// is opened.
		/// </summary>
		public string notepadexe = "notepad.exe";

		public frmFind()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// KeyPreview is set on the form, so this handler sees Escape even when a child control has
		/// focus; it clears the selection exactly as btnClose_Click does before hiding.
		/// </summary>
		private void frmFind_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				SelectedD = 0;
				SelectedM = 0;
				SelectedY = 0;
				SelectedFilename = string.Empty;
				SelectedPathWithFilename = string.Empty;
				this.Hide();
			}
		}

		/// <summary>
		/// Runs the whole search on the UI thread and calls Application.DoEvents between files so
		/// the window keeps painting; btnFind stays disabled throughout. Any exception that escapes
		/// the inner handlers ends the search with an error box, and finally restores the cursor
		/// and the button either way.
		/// </summary>
		private void Find()
		{
			string a = string.Empty;
			// The trimmed text is written back so that the empty check and the not-found message
			// both use it without surrounding spaces.
			txtFind.Text = txtFind.Text.Trim();
			if (txtFind.Text == string.Empty) 
			{
				MessageBox.Show("Enter something to find.","Message");
				txtFind.Focus();
			} 
			else 
			{
				btnFind.Enabled = false;
				a = txtFind.Text.ToLower();
				// Terms are ANDed: a line matches only if it contains every term,
				// case-insensitively. Two adjacent spaces yield an empty term, and IndexOf of an
				// empty string returns 0, so such a term matches any line.
				string[] TargetStrings = a.Split(' ');

				FoundDayItems = new ArrayList();
				StreamReader r = null;
				
				try
				{
					// show the hourglass because a search can take a while to complete
					this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
					
					int state = 0;
					string temp = string.Empty;
					string currentchar = string.Empty;
					string token = string.Empty;
					string m1 = string.Empty;
					string d1 = string.Empty;
					string y1 = string.Empty;
					string extra1 = string.Empty;
					string desc1 = string.Empty;
					int charpos = 0;
					bool exitdo = false;
					string pathandfilename = string.Empty;

					// The calendar file is searched in both modes; if it cannot be opened,
					// OpenText throws to the outer catch and no other file is searched.
					pathandfilename = Global.DataPath_Data + "\\cal.txt";
					FileInfo f = new FileInfo(pathandfilename);
					r = f.OpenText();
					
					int linecounter = 0;

					temp = r.ReadLine();
					
					while (temp != null)
					{
						linecounter ++;
						// Caps each file at one million lines; the same limit is applied to every
						// file read below.
						if (linecounter > 1000000) {break;}
						
						m1 = string.Empty;
						d1 = string.Empty;
						y1 = string.Empty;
						extra1 = string.Empty;
						desc1 = string.Empty;
						token = string.Empty;
						charpos = 0;
						state = 0;
						// exitdo must start false for each line, both for the parse loop's
						// condition and for the term test that follows it.
						exitdo = false;
							// State machine: state 0 collects the month up to the first '/', 1 the
							// day up to the second '/', 2 the year up to a space, 3 one more
							// space-delimited token into extra1, and 4 everything after it as the
							// description. For "7/4/09 x Picnic at park" this gives m1 "7", d1
							// "4", y1 "09", extra1 "x" and desc1 "Picnic at park".
							while ((charpos < temp.Length) && (!exitdo )) {
								currentchar = temp.Substring(charpos,1);
								charpos ++;
								switch (state) 
								{
									case 0:
										if (currentchar == "/")
										{
											m1 = token;
											state = 1;
											token = string.Empty;
										} 
										else 
										{
											token += currentchar;
										}
										break;
									case 1:
										if (currentchar == "/") 
										{
											d1 = token;
											state = 2;
											token = string.Empty;
										} 
										else 
										{
											token += currentchar;
										}
										break;
									case 2:
										if (currentchar == " ") 
										{
											y1 = token;
											state = 3;
											token = string.Empty;
										} 
										else
										{
											token += currentchar;
										}
										break;
									case 3:
										if (currentchar == " ") 
										{
											extra1 = token;
											state = 4;
											token = string.Empty;
										} 
										else
										{
											token += currentchar;
										}
										break;
									case 4:
										desc1 += currentchar;
										break;
								}
							}
							
							// Short years are widened: one digit gets "200" in front ("9" becomes
							// "2009"), and two digits pivot at 50 ("75" becomes "1975", "09"
							// becomes "2009"); longer years are kept as written. A two-character
							// year that is not a number makes short.Parse throw to the outer
							// catch.
							if (y1.Length == 1) {y1 = "200" + y1;}
							if (y1.Length == 2) 
							{
								if (short.Parse(y1) >= 50) {y1 = "19" + y1;} 
								else {y1 = "20" + y1;}
							}

							foreach (string LoopItem in TargetStrings)
							{
								// Any missing term sets exitdo; the loop keeps going, but the
								// outcome is the same.
								if (!(desc1.ToLower().IndexOf(LoopItem) >= 0)) {exitdo = true;}
							}
							if (!exitdo) 
							{
								// Filename "cal.txt" is the value the grid handlers test to choose
								// between returning a date and opening Notepad. If a matching
								// line's month or day does not parse as a short, the exception
								// ends the whole search.
								objFoundDayItem = new clsFoundDayItem();
								objFoundDayItem.Filename = "cal.txt";
								objFoundDayItem.m = short.Parse(m1);
								objFoundDayItem.d = short.Parse(d1);
								objFoundDayItem.y = short.Parse(y1);
								// Zero-padded display date; month 7, day 4 and year 2009 give
								// "07/04/2009".
								objFoundDayItem.DateString = objFoundDayItem.m.ToString("00") + "/" + objFoundDayItem.d.ToString("00") + "/" + objFoundDayItem.y.ToString("0000");
								objFoundDayItem.Description = desc1;
								objFoundDayItem.PathWithFilename = pathandfilename;
								FoundDayItems.Add(objFoundDayItem);
							}

							// read the next line
							temp = r.ReadLine();
					}

					r.Close();
					
					if (optAll.Checked) 
					{
						// search the rest of the _data directory structure for the actual search terms
						ArrayList FilesCollection = new ArrayList();
						string[] DocsFileArray = Directory.GetFiles(Global.DataPath_Data + "\\documents\\","*.txt");
						// The pattern keeps only names shaped like a date, such as
						// "2009-07-04.txt", whose fixed character positions are read below.
						string[] JournalFileArray = Directory.GetFiles(Global.DataPath_Data + "\\journal\\","????-??-??.txt");
						foreach (string FileToAddToCollection in JournalFileArray) { FilesCollection.Add(FileToAddToCollection); }
						// One progress step per journal file and one per file in the second pass.
						// That pass has five fixed files plus the documents. With 4 documents and
						// 10 journal files the bar runs from 1 to 3 + 4 + 10 - 1 = 16, and the
						// increment checks stop it at the maximum.
						int FileTotal = 3 + DocsFileArray.Length + JournalFileArray.Length - 1;
						progressBar1.Minimum = 1;
						progressBar1.Maximum = FileTotal;
						progressBar1.Value = 1;
						progressBar1.Visible = true;

						foreach (string PathAndFilename in FilesCollection)
						{
							if (progressBar1.Value < progressBar1.Maximum) 
							{
								progressBar1.Value ++;
								Application.DoEvents();
							}
							try 
							{
								linecounter = 0;
								temp = string.Empty;
								f = new FileInfo(PathAndFilename);
								r = f.OpenText();
								Application.DoEvents();

								linecounter = 0;
								temp = r.ReadLine();

								while (!(temp == null)) 
								{
									try 
									{
										linecounter ++;
										if (linecounter > 1000000) {break;}
										exitdo = false;
										foreach (string LoopItem in TargetStrings)
										{
											if (!(temp.ToLower().IndexOf(LoopItem) >= 0)) {exitdo = true;}
										}
										// Only the first matching line of a journal file is
										// recorded; the break after the date check leaves the file
										// whether or not its name passed the checks.
										if (!exitdo) 
										{
											// parse the m, d, and year out of the journal filename
											m1 = f.Name.Substring(5,2);
											d1 = f.Name.Substring(8,2);
											y1 = f.Name.Substring(0,4);
											// From "2009-07-04.txt" the fields are m1 "07", d1
											// "04" and y1 "2009". These string range checks turn
											// away names such as "2009-13-04.txt" before anything
											// is parsed.
											if ((m1.CompareTo("01") >= 0) && (m1.CompareTo("12") <= 0) && (d1.CompareTo("01") >= 0) && (d1.CompareTo("31") <= 0) && (y1.CompareTo("1900") >= 0) && (y1.CompareTo("2100") <= 0))
											{
												try 
												{
													objFoundDayItem = new clsFoundDayItem();
													objFoundDayItem.Filename = "journal";
													objFoundDayItem.m = short.Parse(m1);
													objFoundDayItem.d = short.Parse(d1);
													objFoundDayItem.y = short.Parse(y1);
													objFoundDayItem.DateString = objFoundDayItem.m.ToString("00") + "/" + objFoundDayItem.d.ToString("00") + "/" + objFoundDayItem.y.ToString("0000");
													objFoundDayItem.Description = temp;
													objFoundDayItem.PathWithFilename = PathAndFilename;
													FoundDayItems.Add(objFoundDayItem);
												}
												catch {}
											}
											break;
										}
										// read the next line
										temp = r.ReadLine();
									} 
									catch (Exception) 
									{
										// A read error ends only the current file.
										break;
									}
								}
								
								r.Close();
							} 
							catch (Exception)
							{
								// An error opening a journal file breaks out of the journal loop,
								// so the remaining journal files are skipped, but the second pass
								// still runs.
								break;
							}
						}

						// Second pass: five fixed list files in the data folder plus every
						// documents file, each reporting at most its first matching line.
						FilesCollection = new ArrayList();
						FilesCollection.Add(Global.DataPath_Data + "\\addressbook.txt");
						FilesCollection.Add(Global.DataPath_Data + "\\anniversaries.txt");
						FilesCollection.Add(Global.DataPath_Data + "\\birthdays.txt");
						FilesCollection.Add(Global.DataPath_Data + "\\todo.txt");
						FilesCollection.Add(Global.DataPath_Data + "\\shoppinglist.txt");
						foreach (string FileToAddToCollection in DocsFileArray) { FilesCollection.Add(FileToAddToCollection); }
						foreach (string PathAndFilename in FilesCollection)
						{
							try 
							{
								if (progressBar1.Value < progressBar1.Maximum) 
								{
									progressBar1.Value ++;
									Application.DoEvents();
								}
								linecounter = 0;
								temp = string.Empty;
								f = new FileInfo(PathAndFilename);
								r = f.OpenText();
								Application.DoEvents();

								linecounter = 0;
								temp = r.ReadLine();

								while (!(temp == null)) 
								{
									try 
									{
										linecounter ++;
										if (linecounter > 1000000) {break;}
										exitdo = false;
										foreach (string LoopItem in TargetStrings)
										{
											if (!(temp.ToLower().IndexOf(LoopItem) >= 0)) {exitdo = true;}
										}
										if (!exitdo) 
										{
											objFoundDayItem = new clsFoundDayItem();
											objFoundDayItem.Filename = f.Name;
											// These files have no date of their own, so a hit
											// takes the file's last write time as its date.
											objFoundDayItem.m = f.LastWriteTime.Month;
											objFoundDayItem.d = f.LastWriteTime.Day;
											objFoundDayItem.y = f.LastWriteTime.Year;
											objFoundDayItem.DateString = objFoundDayItem.m.ToString("00") + "/" + objFoundDayItem.d.ToString("00") + "/" + objFoundDayItem.y.ToString("0000");
											objFoundDayItem.Description = temp;
											objFoundDayItem.PathWithFilename = PathAndFilename;
											FoundDayItems.Add(objFoundDayItem);
											break;
										}

										// read the next line
										temp = r.ReadLine();
									} 
									catch (Exception) 
									{
										break;
									}
								}
								
								r.Close();
							} 
							catch (Exception)
							{
								// A file that cannot be opened, such as one of the fixed list
								// files that does not exist, is skipped and the loop moves on to
								// the next file.
								continue;
							}
						}
					}

					progressBar1.Visible = false;

					if (FoundDayItems.Count < 1) 
					{
						gridFound.Visible = false;
					} 
					else 
					{
						gridFound.Visible = true;
						// Sort uses clsFoundDayItem.CompareTo, so hits are grouped by Filename and
						// ordered by date within each group.
						FoundDayItems.Sort();
						gridFound.DataSource = FoundDayItems;
					}

					if (FoundDayItems.Count == 0)
					{
						lblBottom.Text = "'" + txtFind.Text + "' not found.";
						lblBottom.Visible = true;
						MessageBox.Show("'" + txtFind.Text + "' not found.","Message");
						txtFind.SelectAll();
						txtFind.Focus(); 
					}
					else
						lblBottom.Text = FoundDayItems.Count.ToString() + " item(s) found";
					// Runs after either branch, since only the line above belongs to the else.
					lblBottom.Visible = true;
				}
				catch (Exception ex)
				{
					MessageBox.Show("Cannot search for '" + txtFind.Text + "'. " + ex.Message, "Error");
				}
				finally 
				{
					// On the normal path r has already been closed; closing a StreamReader a
					// second time has no effect.
					if (r != null) r.Close();
					this.Cursor = System.Windows.Forms.Cursors.Default;
					btnFind.Enabled = true;
					gridFound.Focus();
				}
			}
		}

		/// <summary>
		/// One row of results; its properties bind to the grid columns with matching
		/// DataPropertyName, and IComparable lets ArrayList.Sort order the list.
		/// </summary>
		public class clsFoundDayItem : System.IComparable {
			private string mFilename = string.Empty;
			private string mDateString = string.Empty;
			private string mDescription = string.Empty;
			private string mPathWithFilename = string.Empty;
			private int mM = 0;
			private int mD = 0;
			private int mY = 0;
			public string Filename 
			{
				get {return mFilename;}
				set {mFilename = value;}
			}
			public string DateString
			{
				get {return mDateString;}
				set {mDateString = value;}
			}
			public string Description
			{
				get {return mDescription;}
				set {mDescription = value;}
			}
			public string PathWithFilename
			{
				get {return mPathWithFilename;}
				set {mPathWithFilename = value;}
			}
			public int m 
			{
				get {return mM;}
				set {mM = value;}
			}
			public int d 
			{
				get {return mD;}
				set {mD = value;}
			}
			public int y 
			{
				get {return mY;}
				set {mY = value;}
			}

			public string SortKey
			{
				// Filename followed by the zero-padded date, e.g. "journal20090704", so plain
				// string order means file name first and then date order, as long as years have
				// four digits.
				get {return mFilename + mY.ToString("0000") + mM.ToString("00") + mD.ToString("00");}
			}

			public int CompareTo(object obj)
			{
				if(obj is clsFoundDayItem)
				{
					clsFoundDayItem dayItem = (clsFoundDayItem) obj;
					return this.SortKey.CompareTo(dayItem.SortKey);
				} 
				else 
				{
					// Sorting a list that holds any other type fails because of this throw.
					throw new InvalidCastException("This object is not of type clsFoundDayItem");
				}
			}
		}

		private void btnFind_Click(object sender, System.EventArgs e)
		{
			Find();
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			SelectedD = 0;
			SelectedM = 0;
			SelectedY = 0;
			SelectedFilename = string.Empty;
			SelectedPathWithFilename = string.Empty;
			this.Hide();
		}

		/// <summary>
		/// Cells are read by index, following the column order in InitializeComponent: 0 Filename,
		/// 3 PathWithFilename, 4 m, 5 d, 6 y; reordering the columns changes what is read. Errors
		/// such as having no selected row are swallowed, so the double-click then does nothing.
		/// </summary>
		private void gridFound_CellDoubleClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			try 
			{
				SelectedM = short.Parse(gridFound.SelectedRows[0].Cells[4].Value.ToString());
				SelectedD = short.Parse(gridFound.SelectedRows[0].Cells[5].Value.ToString());
				SelectedY = short.Parse(gridFound.SelectedRows[0].Cells[6].Value.ToString());
				SelectedPathWithFilename = gridFound.SelectedRows[0].Cells[3].Value.ToString();
				SelectedFilename = gridFound.SelectedRows[0].Cells[0].Value.ToString();

				// A calendar hit ends the dialog (OK) and hands its date back to the caller. Any other
				// hit opens its file in Notepad and leaves this window open.
				if (SelectedFilename.ToLower() == "cal.txt")
				{
					this.DialogResult = DialogResult.OK;
				}
				else
				{
					clsCommon.OpenFileInWindow(notepadexe, SelectedPathWithFilename, SelectedFilename + " - Notepad");
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Enter starts a search only while btnFind is enabled, because DoEvents during a running
		/// search can deliver this key again.
		/// </summary>
		private void txtFind_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return && btnFind.Enabled) 
			{
				Find();
			}
		}

		/// <summary>
		/// Hides the results but leaves FoundDayItems and the grid's DataSource in place; the next
		/// Find replaces both.
		/// </summary>
		private void btnReset_Click(object sender, System.EventArgs e)
		{
			gridFound.Visible = false;
			lblBottom.Visible = false;
			txtFind.Text = string.Empty;
			txtFind.Focus();
		}

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.MessageBox.Show("Enter search terms separated by spaces.\nExample: summer vacation","Help");
		}

		/// <summary>
		/// Reads the row by the same column indexes and branches the same way as
		/// gridFound_CellDoubleClick.
		/// </summary>
		private void gridFound_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return) 
			{
				try 
				{
					SelectedM = short.Parse(gridFound.SelectedRows[0].Cells[4].Value.ToString());
					SelectedD = short.Parse(gridFound.SelectedRows[0].Cells[5].Value.ToString());
					SelectedY = short.Parse(gridFound.SelectedRows[0].Cells[6].Value.ToString());
					SelectedPathWithFilename = gridFound.SelectedRows[0].Cells[3].Value.ToString();
					SelectedFilename = gridFound.SelectedRows[0].Cells[0].Value.ToString();
					e.Handled = true;
					if (SelectedFilename.ToLower() == "cal.txt")
					{
						this.DialogResult = DialogResult.OK;
					}
					else
					{
						clsCommon.OpenFileInWindow(notepadexe, SelectedPathWithFilename, SelectedFilename + " - Notepad");
					}
				}
				catch 
				{
				}
			}
		}

		private void gridFound_CellContentClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// InitializeComponent here never assigns components, so it stays null and the check
			// skips the call.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.pTop = new System.Windows.Forms.Panel();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.txtFind = new System.Windows.Forms.TextBox();
            this.optAll = new System.Windows.Forms.RadioButton();
            this.optCalOnly = new System.Windows.Forms.RadioButton();
            this.btnFind = new System.Windows.Forms.Button();
            this.lblFind = new System.Windows.Forms.Label();
            this.pBottom = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnHelp = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblBottom = new System.Windows.Forms.Label();
            this.pMain = new System.Windows.Forms.Panel();
            this.gridFound = new System.Windows.Forms.DataGridView();
            this.Filename = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DateString = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PathWithFilename = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.d = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.y = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SortKey = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pTop.SuspendLayout();
            this.pBottom.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridFound)).BeginInit();
            this.SuspendLayout();
            // 
            // pTop
            // 
            this.pTop.Controls.Add(this.progressBar1);
            this.pTop.Controls.Add(this.txtFind);
            this.pTop.Controls.Add(this.optAll);
            this.pTop.Controls.Add(this.optCalOnly);
            this.pTop.Controls.Add(this.btnFind);
            this.pTop.Controls.Add(this.lblFind);
            this.pTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pTop.Location = new System.Drawing.Point(0, 0);
            this.pTop.Name = "pTop";
            this.pTop.Size = new System.Drawing.Size(492, 58);
            this.pTop.TabIndex = 0;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(350, 13);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(93, 14);
            this.progressBar1.TabIndex = 4;
            this.progressBar1.Visible = false;
            // 
            // txtFind
            // 
            this.txtFind.Location = new System.Drawing.Point(57, 10);
            this.txtFind.Name = "txtFind";
            this.txtFind.Size = new System.Drawing.Size(240, 20);
            this.txtFind.TabIndex = 0;
            this.txtFind.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFind_KeyDown);
            // 
            // optAll
            // 
            this.optAll.AutoSize = true;
            this.optAll.Location = new System.Drawing.Point(186, 33);
            this.optAll.Name = "optAll";
            this.optAll.Size = new System.Drawing.Size(111, 17);
            this.optAll.TabIndex = 3;
            this.optAll.Text = "search all text files";
            this.optAll.UseVisualStyleBackColor = true;
            // 
            // optCalOnly
            // 
            this.optCalOnly.AutoSize = true;
            this.optCalOnly.Checked = true;
            this.optCalOnly.Location = new System.Drawing.Point(57, 33);
            this.optCalOnly.Name = "optCalOnly";
            this.optCalOnly.Size = new System.Drawing.Size(123, 17);
            this.optCalOnly.TabIndex = 2;
            this.optCalOnly.TabStop = true;
            this.optCalOnly.Text = "search calendar only";
            this.optCalOnly.UseVisualStyleBackColor = true;
            // 
            // btnFind
            // 
            this.btnFind.AutoSize = true;
            this.btnFind.FlatAppearance.BorderSize = 0;
            this.btnFind.Location = new System.Drawing.Point(303, 9);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(41, 23);
            this.btnFind.TabIndex = 1;
            this.btnFind.Text = "Find";
            this.btnFind.UseVisualStyleBackColor = true;
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            // 
            // lblFind
            // 
            this.lblFind.AutoSize = true;
            this.lblFind.Location = new System.Drawing.Point(5, 13);
            this.lblFind.Name = "lblFind";
            this.lblFind.Size = new System.Drawing.Size(49, 13);
            this.lblFind.TabIndex = 0;
            this.lblFind.Text = "Look for:";
            // 
            // pBottom
            // 
            this.pBottom.Controls.Add(this.panel1);
            this.pBottom.Controls.Add(this.lblBottom);
            this.pBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pBottom.Location = new System.Drawing.Point(0, 289);
            this.pBottom.Name = "pBottom";
            this.pBottom.Size = new System.Drawing.Size(492, 34);
            this.pBottom.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnHelp);
            this.panel1.Controls.Add(this.btnReset);
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(269, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(223, 34);
            this.panel1.TabIndex = 1;
            // 
            // btnHelp
            // 
            this.btnHelp.Location = new System.Drawing.Point(18, 5);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(63, 23);
            this.btnHelp.TabIndex = 0;
            this.btnHelp.Text = "Help";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(87, 5);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(61, 23);
            this.btnReset.TabIndex = 1;
            this.btnReset.Text = "Reset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(154, 5);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(62, 23);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblBottom
            // 
            this.lblBottom.AutoSize = true;
            this.lblBottom.Location = new System.Drawing.Point(3, 10);
            this.lblBottom.Name = "lblBottom";
            this.lblBottom.Size = new System.Drawing.Size(79, 13);
            this.lblBottom.TabIndex = 0;
            this.lblBottom.Text = "0 item(s) found.";
            this.lblBottom.Visible = false;
            // 
            // pMain
            // 
            this.pMain.Controls.Add(this.gridFound);
            this.pMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pMain.Location = new System.Drawing.Point(0, 58);
            this.pMain.Name = "pMain";
            this.pMain.Size = new System.Drawing.Size(492, 231);
            this.pMain.TabIndex = 2;
            // 
            // gridFound
            // 
            this.gridFound.AllowUserToAddRows = false;
            this.gridFound.AllowUserToDeleteRows = false;
            this.gridFound.AllowUserToResizeRows = false;
            this.gridFound.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridFound.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Filename,
            this.DateString,
            this.Description,
            this.PathWithFilename,
            this.m,
            this.d,
            this.y,
            this.SortKey});
            this.gridFound.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridFound.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.gridFound.Location = new System.Drawing.Point(0, 0);
            this.gridFound.MultiSelect = false;
            this.gridFound.Name = "gridFound";
            this.gridFound.ReadOnly = true;
            this.gridFound.RowHeadersVisible = false;
            this.gridFound.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.gridFound.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridFound.ShowCellErrors = false;
            this.gridFound.ShowCellToolTips = false;
            this.gridFound.ShowEditingIcon = false;
            this.gridFound.ShowRowErrors = false;
            this.gridFound.Size = new System.Drawing.Size(492, 231);
            this.gridFound.TabIndex = 0;
            this.gridFound.Visible = false;
            this.gridFound.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridFound_CellDoubleClick);
            this.gridFound.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridFound_KeyDown);
            this.gridFound.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridFound_CellContentClick);
            // 
            // Filename
            // 
            this.Filename.DataPropertyName = "Filename";
            this.Filename.HeaderText = "Filename";
            this.Filename.Name = "Filename";
            this.Filename.ReadOnly = true;
            // 
            // DateString
            // 
            this.DateString.DataPropertyName = "DateString";
            this.DateString.HeaderText = "Date";
            this.DateString.Name = "DateString";
            this.DateString.ReadOnly = true;
            // 
            // Description
            // 
            this.Description.DataPropertyName = "Description";
            this.Description.HeaderText = "Text Found";
            this.Description.Name = "Description";
            this.Description.ReadOnly = true;
            this.Description.Width = 280;
            // 
            // PathWithFilename
            // 
            this.PathWithFilename.DataPropertyName = "PathWithFilename";
            this.PathWithFilename.HeaderText = "PathWithFilename";
            this.PathWithFilename.Name = "PathWithFilename";
            this.PathWithFilename.ReadOnly = true;
            this.PathWithFilename.Visible = false;
            // 
            // m
            // 
            this.m.DataPropertyName = "m";
            this.m.HeaderText = "m";
            this.m.Name = "m";
            this.m.ReadOnly = true;
            this.m.Visible = false;
            // 
            // d
            // 
            this.d.DataPropertyName = "d";
            this.d.HeaderText = "d";
            this.d.Name = "d";
            this.d.ReadOnly = true;
            this.d.Visible = false;
            // 
            // y
            // 
            this.y.DataPropertyName = "y";
            this.y.HeaderText = "y";
            this.y.Name = "y";
            this.y.ReadOnly = true;
            this.y.Visible = false;
            // 
            // SortKey
            // 
            this.SortKey.DataPropertyName = "SortKey";
            this.SortKey.HeaderText = "SortKey";
            this.SortKey.Name = "SortKey";
            this.SortKey.ReadOnly = true;
            this.SortKey.Visible = false;
            // 
            // frmFind
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(492, 323);
            this.Controls.Add(this.pMain);
            this.Controls.Add(this.pBottom);
            this.Controls.Add(this.pTop);
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(460, 180);
            this.Name = "frmFind";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Find";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmFind_KeyDown);
            this.pTop.ResumeLayout(false);
            this.pTop.PerformLayout();
            this.pBottom.ResumeLayout(false);
            this.pBottom.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.pMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridFound)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
