using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Lorbenia.MelvoBex.EkrKlient.Misc
{
	/// <summary>
	/// Summary description for Pager.
	/// </summary>
	public class Pager : System.Windows.Forms.UserControl
	{
		private int totalRecords = 0; // total count of records being paged through
		private int totalPages = 1; // total pages = totalRecords / recordsPerPage (rounded up)
		private int currentPage = 1; // one based index of the current page
		private int recordsPerPage = 20; // number of records per page

		private bool pagingEnabled = false;

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
 		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel flowLayout1;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Button btnPrevPage;
		private System.Windows.Forms.Button btnFirstPage;
		private System.Windows.Forms.TextBox tbCurrentPage;
		private System.Windows.Forms.Label lblTotalPages;
		private System.Windows.Forms.Button btnLastPage;
		private System.Windows.Forms.Button btnNextPage;
		private System.Windows.Forms.ComboBox cmbRecordsPerPage;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label5; 

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Constructor for Pager control
		/// </summary>
		public Pager()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Forces the handle to be created before the items are added and the first selection
			// is made.
			this.CreateControl();
		
			cmbRecordsPerPage.Items.AddRange(new object[] {
												"20",
												"50",
												"100",
												"200"});

			try 
			{
				// The catch ignores any failure while making the first selection. That selection
				// sets the initial page size through SelectedIndexChanged.
				if (cmbRecordsPerPage.SelectedIndex == -1) 
					cmbRecordsPerPage.SelectedIndex = 0;
			} 
			catch {}			
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Swallows the Return key so that it is not processed as a dialog key.
		/// </summary>
		protected override bool ProcessDialogKey(System.Windows.Forms.Keys keyData)
		{
			if (keyData == Keys.Return)
				return true;

			return base.ProcessDialogKey(keyData);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.flowLayout1 = new System.Windows.Forms.Panel();
			this.panel1 = new System.Windows.Forms.Panel(); 
			this.btnFirstPage = new System.Windows.Forms.Button();
			this.btnPrevPage = new System.Windows.Forms.Button();
			this.btnNextPage = new System.Windows.Forms.Button();
			this.btnLastPage = new System.Windows.Forms.Button();
			this.panel3 = new System.Windows.Forms.Panel();
			this.tbCurrentPage = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.lblTotalPages = new System.Windows.Forms.Label();
			this.panel4 = new System.Windows.Forms.Panel();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.cmbRecordsPerPage = new System.Windows.Forms.ComboBox();
			this.panel5 = new System.Windows.Forms.Panel();
			this.label5 = new System.Windows.Forms.Label();
			this.flowLayout1.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel4.SuspendLayout();
			this.panel5.SuspendLayout();
			this.SuspendLayout();
			// 
			// flowLayout1
			// 
			this.flowLayout1.Anchor = (AnchorStyles.Top) 
								| (AnchorStyles.Left) | (AnchorStyles.Right);
			this.flowLayout1.Controls.Add(this.panel1);
			this.flowLayout1.Controls.Add(this.panel3);
			this.flowLayout1.Controls.Add(this.panel4);
			this.flowLayout1.Controls.Add(this.panel5);
			this.flowLayout1.Location = new System.Drawing.Point(0, 0);
			this.flowLayout1.Name = "flowLayout1";
			this.flowLayout1.Size = new System.Drawing.Size(624, 24);
			this.flowLayout1.TabIndex = 0;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.btnFirstPage);
			this.panel1.Controls.Add(this.btnPrevPage);
			this.panel1.Controls.Add(this.btnNextPage);
			this.panel1.Controls.Add(this.btnLastPage);
			this.panel1.Location = new System.Drawing.Point(0, 4);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(104, 20);
			this.panel1.TabIndex = 1;
			// 
			// btnFirstPage
			// 
			this.btnFirstPage.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnFirstPage.Location = new System.Drawing.Point(1, 0);
			this.btnFirstPage.Name = "btnFirstPage";
			this.btnFirstPage.Size = new System.Drawing.Size(24, 20);
			this.btnFirstPage.TabIndex = 0;
			this.btnFirstPage.Text = "<<";
			this.btnFirstPage.Click += new System.EventHandler(this.btnFirstPage_Click);
			this.btnFirstPage.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Pager_KeyUp);
			// 
			// btnPrevPage
			// 
			this.btnPrevPage.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnPrevPage.Location = new System.Drawing.Point(27, 0);
			this.btnPrevPage.Name = "btnPrevPage";
			this.btnPrevPage.Size = new System.Drawing.Size(24, 20);
			this.btnPrevPage.TabIndex = 1;
			this.btnPrevPage.Text = "<";
			this.btnPrevPage.Click += new System.EventHandler(this.btnPrevPage_Click);
			this.btnPrevPage.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Pager_KeyUp);
			// 
			// btnNextPage
			// 
			this.btnNextPage.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnNextPage.Location = new System.Drawing.Point(53, 0);
			this.btnNextPage.Name = "btnNextPage";
			this.btnNextPage.Size = new System.Drawing.Size(24, 20);
			this.btnNextPage.TabIndex = 2;
			this.btnNextPage.Text = ">";
			this.btnNextPage.Click += new System.EventHandler(this.btnNextPage_Click);
			this.btnNextPage.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Pager_KeyUp);
			// 
			// btnLastPage
			// 
			this.btnLastPage.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnLastPage.Location = new System.Drawing.Point(79, 0);
			this.btnLastPage.Name = "btnLastPage";
			this.btnLastPage.Size = new System.Drawing.Size(24, 20);
			this.btnLastPage.TabIndex = 3;
			this.btnLastPage.Text = ">>";
			this.btnLastPage.Click += new System.EventHandler(this.btnLastPage_Click);
			this.btnLastPage.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Pager_KeyUp);
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.tbCurrentPage);
			this.panel3.Controls.Add(this.label2);
			this.panel3.Controls.Add(this.label1);
			this.panel3.Controls.Add(this.lblTotalPages);
			this.panel3.Location = new System.Drawing.Point(104, 2);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(160, 21);
			this.panel3.TabIndex = 3;
			// 
			// tbCurrentPage
			// 
			this.tbCurrentPage.AcceptsReturn = true;
			this.tbCurrentPage.Location = new System.Drawing.Point(52, 0);
			this.tbCurrentPage.MaxLength = 5;
			this.tbCurrentPage.Multiline = true;
			this.tbCurrentPage.Name = "tbCurrentPage";
			this.tbCurrentPage.Size = new System.Drawing.Size(40, 21);
			this.tbCurrentPage.TabIndex = 4;
			this.tbCurrentPage.Text = "1";
			this.tbCurrentPage.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tbCurrentPage.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbCurrentPage_KeyPress);
			this.tbCurrentPage.Validated += new System.EventHandler(this.Pager_Validated);
			this.tbCurrentPage.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Pager_KeyUp);
			this.tbCurrentPage.Enter += new System.EventHandler(this.tbCurrentPage_Enter);
			// 
			// label2
			// 
			this.label2.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(59)), ((System.Byte)(76)), ((System.Byte)(76)));
			this.label2.Location = new System.Drawing.Point(88, 0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(16, 21);
			this.label2.TabIndex = 7;
			this.label2.Text = "z";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label1
			// 
			this.label1.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(59)), ((System.Byte)(76)), ((System.Byte)(76)));
			this.label1.Location = new System.Drawing.Point(1, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(52, 21);
			this.label1.TabIndex = 6;
			this.label1.Text = "Strana";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblTotalPages
			// 
			this.lblTotalPages.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(59)), ((System.Byte)(76)), ((System.Byte)(76)));
			this.lblTotalPages.Location = new System.Drawing.Point(108, 0);
			this.lblTotalPages.Name = "lblTotalPages";
			this.lblTotalPages.Size = new System.Drawing.Size(50, 21);
			this.lblTotalPages.TabIndex = 8;
			this.lblTotalPages.Text = "1";
			this.lblTotalPages.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.label3);
			this.panel4.Controls.Add(this.label4);
			this.panel4.Controls.Add(this.cmbRecordsPerPage);
			this.panel4.Location = new System.Drawing.Point(260, 2);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(204, 21);
			this.panel4.TabIndex = 4;
			// 
			// label3
			// 
			this.label3.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(59)), ((System.Byte)(76)), ((System.Byte)(76)));
			this.label3.Location = new System.Drawing.Point(144, 0);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(130, 21);
			this.label3.TabIndex = 6;
			this.label3.Text = "záznamov";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label4
			// 
			this.label4.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(59)), ((System.Byte)(76)), ((System.Byte)(76)));
			this.label4.Location = new System.Drawing.Point(4, 0);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(80, 21);
			this.label4.TabIndex = 5;
			this.label4.Text = "Stránkovať po";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cmbRecordsPerPage
			// 
			this.cmbRecordsPerPage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbRecordsPerPage.Location = new System.Drawing.Point(84, 0);
			this.cmbRecordsPerPage.MaxLength = 3;
			this.cmbRecordsPerPage.Name = "cmbRecordsPerPage";
			this.cmbRecordsPerPage.Size = new System.Drawing.Size(56, 21);
			this.cmbRecordsPerPage.TabIndex = 5;
			this.cmbRecordsPerPage.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbRecordsPerPage_KeyDown);
			this.cmbRecordsPerPage.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Pager_KeyUp);
			this.cmbRecordsPerPage.SelectedIndexChanged += new System.EventHandler(this.cmbRecordsPerPage_SelectedIndexChanged);
			// 
			// panel5
			// 
			this.panel5.Anchor = ((AnchorStyles.Top)  
								| (AnchorStyles.Left) | (AnchorStyles.Right));
			this.panel5.Controls.Add(this.label5);
			this.panel5.Location = new System.Drawing.Point(464, 2);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(160, 21);
			this.panel5.TabIndex = 1;
			// 
			// label5
			// 
			this.label5.Anchor = ((AnchorStyles.Top) 
								| (AnchorStyles.Left) | (AnchorStyles.Right));
			this.label5.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(59)), ((System.Byte)(76)), ((System.Byte)(76)));
			this.label5.Location = new System.Drawing.Point(0, 0);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(157, 21);
			this.label5.TabIndex = 0;
			this.label5.Text = "Celkový počet záznamov: 0";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Pager
			// 
			this.Controls.Add(this.flowLayout1);
			this.DockPadding.All = 2;
			this.Name = "Pager";
			this.Size = new System.Drawing.Size(628, 24);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Pager_KeyUp);
			this.flowLayout1.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.panel5.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Paging Events

		/// <summary>
		/// This event is called after the CurrentPage is changed.  The event args 
		/// contain the new CurrentPage number and the number of records per page.
		/// </summary>
		public event DPageChanged PageChanged;
		public delegate void DPageChanged(long newPage, long pageSize);

		public event DPageSizeChanged PageSizeChanged;
		public delegate void DPageSizeChanged(long pageSize);

		#endregion

		#region Paging Properties

		/// <summary>
		/// This method manually invokes the paging refresh logic as if the user
		/// had changed the filter settings.  
		/// 
		/// Use this method after changing a filter setting.
		/// </summary>
		public void FilterChanged()
		{
			// The TotalRecords setter already recomputes the page count. Setting CurrentPage only
			// refreshes the display and raises no PageChanged event.
			TotalRecords = 0; 
			UpdateTotalPages();
			CurrentPage = 1;
		}

		/// <summary>
		/// The current page of search results being displayed.
		/// </summary>
		[Category("Paging"), DefaultValue(1)]
		public int CurrentPage
		{
			get {return currentPage;}
			set 
			{
				// The value is stored without clamping to 1..TotalPages. ChangePage(false) updates
				// the controls but never notifies the host.
				currentPage = value;
				ChangePage(false);
			}
		}

		/// <summary>
		/// CurrentPage and TotalRecords are runtime state, so the designer never writes them into
		/// the host form.
		/// </summary>
		public Boolean ShouldSerializeCurrentPage()
		{
			return false;
		}

		/// <summary>
		/// The total number of pages.  This is a read-only value.
		/// </summary>
		[Category("Paging")]
		public int TotalPages
		{
			get {return totalPages;}
		}

		/// <summary>
		/// The total number of paged records being browsed.  This value should be set by the programmer
		/// to reflect the number of records found in the search.  
		/// 
		/// Setting TotalRecords updates the total record count label, the total page count
		/// and the state of the paging controls.
		/// </summary>
		[Category("Paging"), DefaultValue(0)]
		public int TotalRecords
		{
			get {return totalRecords;}	
			set 
			{
				totalRecords = value;
				this.label5.Text = "Celkový počet záznamov: " + 
								String.Format("{0:#,##0}", value); 
				UpdateTotalPages();
			}
		}
		public Boolean ShouldSerializeTotalRecords()
		{
			return false;
		}

		/// <summary>
		/// The number of records being displayed on a page.  This value can also be changed by the users
		/// in the RecordsPerPage dropdown.
		/// </summary>
		[Category("Paging"), DefaultValue(20)]
		public int RecordsPerPage
		{
			get {return recordsPerPage;}
			set 
			{
				// SetRecordsPerPage also assigns the field and returns rpp, so this assignment
				// only repeats that value.
				recordsPerPage = SetRecordsPerPage(value, false);
			}			
		}

		/// <summary>
		/// A semicolon-delimitted string containing the paging options displayed in the RecordsPerPage
		/// dropdown selection box.
		/// 
		/// For example, set PagingOptions to "20;50;100;200" to have the the RecordsPerPage dropdown
		/// display the numbers 20, 50, 100, and 200.
		/// </summary>
		[Category("Paging"), DefaultValue("10;20;50")]
		public string PagingOptions
		{
			get
			{
				string options = "";
				for (int i = 0; i < cmbRecordsPerPage.Items.Count; i++)
				{
					if (options != "")
						options += ";";
					options += cmbRecordsPerPage.Items[i].ToString();
				}
				return options;
			}
			set
			{
				// Accepts ';', ',', '|' and line breaks as separators. Empty entries are kept, so
				// "20;;50" adds an empty option.
				string[] arr = value.Split(new char[]{';', ',', '|', '\r', '\n'}); 
				cmbRecordsPerPage.Items.Clear();
				cmbRecordsPerPage.Items.AddRange(arr);
				// Selecting index 0 raises SelectedIndexChanged, which applies the first option as
				// the page size. An empty value leaves one empty item that Convert.ToInt32 cannot
				// parse.
				cmbRecordsPerPage.SelectedIndex = 0;
			}
		}

		public Boolean ShouldSerializePagingOptions()
		{
			// Only a list different from "10;20;50" is written by the designer. This matches the
			// DefaultValue attribute and ResetpagingOptions.
			if (this.PagingOptions.CompareTo("10;20;50") == 0) return false;
			
			return true;
		}
		public void ResetpagingOptions()
		{
			this.PagingOptions = "10;20;50";
		}

		/// <summary>
		/// This boolean indicates whether or not controls to change paging information are enabled.
		/// </summary>
		[Category("Paging"), DefaultValue(false)]
		public bool PagingEnabled
		{
			get {return pagingEnabled;}
			set 
			{
				pagingEnabled = value;
				ChangePagingEnabledState(value);
			}
		}

		private delegate bool DEnablePaging(bool enable);

		public Boolean ShouldSerializePagingEnabled()
		{
			if (PagingEnabled) 
			{
				return true;
			} 

			return false;
		}

		/// <summary>
		/// Color property overrides the ControlText default and causes all of the
		/// controls on the panel to be modified.
		/// </summary>
		public override Color ForeColor 
		{
			get{ return base.ForeColor; } 

			set 
			{ 
				// One assignment spreads the colour to every label and navigation button. The text
				// box and dropdown keep their own colours.
				base.ForeColor = lblTotalPages.ForeColor = label1.ForeColor = label2.ForeColor = 
					label3.ForeColor = label4.ForeColor = label5.ForeColor = value;

				btnFirstPage.ForeColor = btnPrevPage.ForeColor = btnNextPage.ForeColor = btnLastPage.ForeColor = value;
			}
		}
		public Boolean ShouldSerializeForeColor()
		{
			if (base.ForeColor != System.Drawing.SystemColors.ControlText) 
			{
				return true;
			} 

			return false;
		}
		public override void ResetForeColor()
		{
			this.ForeColor = System.Drawing.SystemColors.ControlText;
		}
		#endregion

		#region Paging event handlers

		private void btnFirstPage_Click(object sender, System.EventArgs e)
		{
			FirstPage();
		}

		private void btnPrevPage_Click(object sender, System.EventArgs e)
		{
			PrevPage();
		}

		private void btnNextPage_Click(object sender, System.EventArgs e)
		{
			NextPage();
		}

		private void btnLastPage_Click(object sender, System.EventArgs e)
		{
			LastPage();
		}

		private void Pager_Validated(object sender, System.EventArgs e)
		{
			Pager_Validated();
		}

		private void tbCurrentPage_Enter(object sender, System.EventArgs e)
		{
			this.tbCurrentPage.SelectAll();		
		}

		private void tbCurrentPage_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Blocks '+' and '-' in the page box, because Add and Subtract are used as paging keys
			// in Pager_KeyUp.
			if (e.KeyChar.CompareTo("+".ToCharArray()[0]) == 0) 
				e.Handled = true;

			if (e.KeyChar.CompareTo("-".ToCharArray()[0]) == 0) 
				e.Handled = true;			
		}

		private void cmbRecordsPerPage_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// SelectedItem may be the string from the initial list or PagingOptions, or an int
			// inserted by SetRecordsPerPage. Convert.ToInt32 accepts both.
			int rpp = Convert.ToInt32(cmbRecordsPerPage.SelectedItem);
			// Called with userChanged true so the dropdown is not searched again while its own
			// selection event is being handled.
			recordsPerPage = SetRecordsPerPage(rpp, true);
			ChangePageSize();
		}
		
		private void cmbRecordsPerPage_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Suppresses the dropdown's own Home, End, PageUp and PageDown handling so that
			// Pager_KeyUp can use these keys for paging instead.
			if ((e.KeyCode == Keys.Home) 
				|| (e.KeyCode == Keys.End) 
				|| (e.KeyCode == Keys.Next) 
				|| (e.KeyCode == Keys.Prior))
					e.Handled = true;					
		}

		private void Pager_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Return in the page box commits the typed number. ProcessDialogKey swallows Return,
			// so the key is not taken by a default button on the host form.
			if (sender.Equals(tbCurrentPage) && (e.KeyCode == Keys.Return))
			{
				e.Handled = true;
				Pager_Validated();
				return;
			}

			if (sender.Equals(cmbRecordsPerPage) && (e.KeyCode == Keys.Return))
			{
				e.Handled = true;
				Pager_Validated(true);
				return;
			}

			if (e.KeyCode == Keys.End) 
			{
				e.Handled = true;
				LastPage();
				return;
			}

			if (e.KeyCode == Keys.Home) 
			{
				e.Handled = true;
				FirstPage();
				return;
			}


			// With Shift, Ctrl or Alt held, Add and PageUp jump to the last page and Subtract and
			// PageDown jump to the first. Without a modifier they step one page. PageUp (Prior)
			// moves forward here.
			if (e.Shift  || e.Control || e.Alt)
			{
				if ((e.KeyCode == Keys.Add) || (e.KeyCode == Keys.Prior)) 
				{
					e.Handled = true;
					LastPage();
					return;
				}

				if ((e.KeyCode == Keys.Subtract) || (e.KeyCode == Keys.Next)) 
				{
					e.Handled = true;
					FirstPage();
					return;
				}
			}
			else
			{
				if ((e.KeyCode == Keys.Add) || (e.KeyCode == Keys.Prior)) 
				{
					e.Handled = true;
					NextPage();
					return;
				}

				if ((e.KeyCode == Keys.Subtract) || (e.KeyCode == Keys.Next)) 
				{
					e.Handled = true;
					PrevPage();
					return;
				}
			}
		}

		#endregion

		#region Paging support methods
		/// <summary>
		/// Sets the state of the paging buttons.
		/// For internal use only.
		/// </summary>
		/// <param name="state"> Boolean state</param>
		private void SetPagingButtonsEnabledState(bool state)
		{
			// if the pagingbutton state is being enabled, make sure to
			// honor the others settings first:
			if ((state) && (totalPages != 0)) 
			{
				if (totalPages == 1) 
					tbCurrentPage.Enabled = false;
				else 
					tbCurrentPage.Enabled = true;

				if (currentPage == 1) 
				{
					btnFirstPage.Enabled = false;
					btnPrevPage.Enabled = false;
				} 
				else 
				{
					btnFirstPage.Enabled = true;
					btnPrevPage.Enabled = true;
				}

				if (currentPage == totalPages) 
				{
					btnLastPage.Enabled = false;
					btnNextPage.Enabled = false;
				} 
				else 
				{
					btnLastPage.Enabled = true;
					btnNextPage.Enabled = true;
				}
			} 
			else 
			{
				tbCurrentPage.Enabled = false;
				btnFirstPage.Enabled = false;
				btnPrevPage.Enabled = false;
				btnLastPage.Enabled = false;
				btnNextPage.Enabled = false;
			}
		}

		/// <summary>
		/// Update the total number of pages available
		/// For internal use only.
		/// </summary>
		private void UpdateTotalPages()
		{
			// Ceiling division: 45 records at 20 per page gives 2 + 1 = 3 pages. A zero
			// recordsPerPage would throw DivideByZeroException here.
			totalPages = totalRecords / recordsPerPage;
			totalPages += (totalRecords % recordsPerPage) > 0 ? 1 : 0;
			// An empty result still counts as one page, so currentPage 1 is always in range and
			// the bounds check never yields 0.
			if (totalPages == 0)
				totalPages += 1;

			lblTotalPages.Text = totalPages.ToString();

			SetPagingButtonsEnabledState(pagingEnabled);
		}

		/// <summary>
		/// Changes the page to the specified page index.
		/// 
		/// Fires the OnPageChanged raising an event handler.
		/// </summary>
		/// <param name="generateEvent">Boolean indicating whether or not to fire the OnPageChanged event handler</param>
		private void ChangePage(bool generateEvent)
		{
			tbCurrentPage.Text = currentPage.ToString();
			tbCurrentPage.SelectAll();

			SetPagingButtonsEnabledState(pagingEnabled);
			
			if ((generateEvent) && (PageChanged != null)) 
				PageChanged(this.currentPage, this.RecordsPerPage);
		}

		/// <summary>
		/// Changes the number of records to be displayed on a page.
		/// 
		/// Fires the PageSizeChanged event.
		/// </summary>
		private void ChangePageSize()
		{
			if (PageSizeChanged != null) 
				PageSizeChanged(this.RecordsPerPage);
		}


		/// <summary>
		/// Change the page.  For internal use only.  Fires the OnPageChanged event.
		/// </summary>
		private void ChangePage()
		{
			ChangePage(true);
		}

		/// <summary>
		/// Change the page to the first page.  For internal use only.
		/// </summary>
		private void FirstPage()
		{
			long oldPage = currentPage;
			currentPage = 1;
			CheckCurrentPageBounds();
			
			if (oldPage != currentPage) 
				ChangePage();
		}

		/// <summary>
		/// Change the page to the previous page, staying on the first page.  
		/// For internal use only.
		/// </summary>
		private void PrevPage()
		{
			long oldPage = currentPage;
			currentPage -= 1;
			CheckCurrentPageBounds();

			if (oldPage != currentPage) 
				ChangePage();
		}

		/// <summary>
		/// Change the page to the next page, staying on the last page.  
		/// For internal use only.
		/// </summary>
		private void NextPage()
		{
			long oldPage = currentPage;
			currentPage +=1;
			CheckCurrentPageBounds();

			if (oldPage != currentPage) 
				ChangePage();		
		}

		/// <summary>
		/// Change the page to the last page.  For internal use only.
		/// </summary>
		private void LastPage()
		{
			long oldPage = currentPage;
			currentPage = totalPages;
			CheckCurrentPageBounds();

			if (oldPage != currentPage) 
				ChangePage();		
		}

		/// <summary>
		/// helper function for change current page
		/// </summary>
		/// <returns></returns>
		private bool tbCurrentPage_IsValid()
		{
			try 
			{
				Convert.ToInt32(tbCurrentPage.Text);
			} 
			catch 
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Change the page to the entered page in the textbox
		/// </summary>
		/// <param name="forceRefresh">Boolean indicating wheteher to force the refresh</param>
		/// <returns></returns>
		private bool Pager_Validated(bool forceRefresh)
		{
			long oldPage = currentPage;

			if (tbCurrentPage_IsValid()) 
			{
				currentPage = Convert.ToInt32(tbCurrentPage.Text);
				CheckCurrentPageBounds();

				// The non-short-circuit | evaluates both operands. forceRefresh raises PageChanged
				// even when the page number did not change, as happens when Return is pressed on
				// the size dropdown.
				if ((oldPage != currentPage) | (forceRefresh)) 
				{
					ChangePage();
					return true;
				}
			} 
			else 
			{
				// Unparseable text is replaced with the current page and no event is raised.
				// Numbers out of range are clamped instead of rejected.
				tbCurrentPage.Text = currentPage.ToString();
			}

			return false;
		}

		/// <summary>
		/// Change the page to the entered page in the textbox
		/// </summary>
		/// <returns></returns>
		private bool Pager_Validated()
		{
			return Pager_Validated(false);
		}

		/// <summary>
		/// Check the current page number to ensure it is in bounds.
		/// </summary>
		private void CheckCurrentPageBounds()
		{
			// The upper clamp runs first and the lower clamp last, so the result is at least 1
			// even when totalPages is below 1.
			if (currentPage > totalPages) 
				currentPage = totalPages;

			if (currentPage < 1) 
				currentPage = 1;
		}

		/// <summary>
		/// Changes the paging controls enabled state.
		/// For internal use only.
		/// </summary>
		/// <param name="enable"> Boolean state</param>
		private bool ChangePagingEnabledState(bool enable)
		{
			SetPagingButtonsEnabledState(enable);

			return enable;
		}

		/// <summary>
		/// Changes records per page.
		/// For internal use only.
		/// </summary>
		/// <param name="rpp"> records per page</param>
		/// <param name="userChanged"> indicates if the rpp was initiated by cmbRecordsPerPage</param>
		private int SetRecordsPerPage(int rpp, bool userChanged)
		{
			// Computed from the old page and the old page size, before recordsPerPage is
			// overwritten, so the first record now shown stays in view. Example: page 3 at 20 per
			// page gives firstRecord 40; at 50 per page that is (40 / 50) + 1 = page 1.
			int firstRecord = (currentPage - 1) * recordsPerPage;

			int selectedvalue = 0;
			int index = 0;

			if (!userChanged) 
			{
				try 
				{

					// Items are assumed to be in ascending order. The loop stops at the first
					// option not smaller than rpp, so index is the place where rpp is selected or
					// inserted. If no option is large enough, index ends at Count and rpp is
					// appended.
					for (index = 0; index < cmbRecordsPerPage.Items.Count; index++) 
					{
						selectedvalue = Convert.ToInt32(cmbRecordsPerPage.Items[index]);
						if (selectedvalue >= rpp) 
						{
							break;
						}
					}

					// if the record size exists update the index
					if (selectedvalue == rpp)
						cmbRecordsPerPage.SelectedIndex = index;

					// insert a record size in the correct location
					if (selectedvalue != rpp) 
					{
						// An unlisted size is added to the dropdown. Setting SelectedIndex here
						// raises SelectedIndexChanged, which re-enters this method with
						// userChanged true and also raises PageSizeChanged.
						cmbRecordsPerPage.Items.Insert(index, rpp);
						cmbRecordsPerPage.SelectedIndex = index;
					}
				}
				catch {}
			}

			recordsPerPage = rpp;
			UpdateTotalPages();
			// Maps the saved first record into the new page size. It must follow UpdateTotalPages
			// so the clamp below uses the new page count.
			currentPage = (firstRecord / rpp) + 1;
			CheckCurrentPageBounds();
			ChangePage(false);

			return rpp;
		}
		#endregion
	}
}
