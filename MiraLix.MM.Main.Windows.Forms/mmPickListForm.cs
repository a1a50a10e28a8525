/*
 * Lets the user pick rows from a business object in a grid. The constructor registers the business
 * object from the parameters as the primary one, builds the controls and binds the grid to the
 * PickList default view. SetupGrid then turns the parameter column definitions into a table style
 * and chooses a sort column. Typing in the search box moves to the first row whose sort column
 * starts with the typed text, and a left click on a column header makes that column the search
 * column. OK, a double click or Enter copies the selected rows into dsPickList, which callers read
 * after the form closes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using MiraLix.MM.Main.Business;

namespace MiraLix.MM.Main.Windows.Forms
{
    /// <summary>
	/// Pick list form for selecting rows from a business object.
	/// </summary>
	public class mmPickListForm : mmBusinessForm
	{
        /// <summary>
        /// Chains with null parameters; the main constructor reads them only while
        /// mmAppBase.IsRunning is true.
        /// </summary>
        public mmPickListForm() :
            this((mmPickListParameters)null)
        {}

        /// <summary>
        /// Stays null until btnOK_Click fills it with the rows GetSelectedRows returns.
        /// </summary>
        public DataSet dsPickList = null;
        protected mmBusinessObject oPickList;
        /// <summary>
        /// A single style instance; SetupGrid adds it only when column definitions exist, and
        /// grdPickList_MouseDown reads it back as TableStyles[0].
        /// </summary>
        protected DataGridTableStyle TableStyle = new DataGridTableStyle();
        /// <summary>
        /// Column name used both in the search filter and in DataView.Find; it comes from the
        /// default sort column and is replaced by header clicks.
        /// </summary>
        protected string SortColumnField;
        
        protected mmButton btnOK;
        protected mmButton btnCancel;
        protected mmDataGrid grdPickList;
        protected mmTextBox txtSearch;
        protected mmLabel lblSearch;

        /// <summary>
        /// One text-box style per column definition, in the same order as
        /// pickListParms.GridColumns.
        /// </summary>
        protected DataGridColumnStyle[] ColumnStyles;
	
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

        public mmPickListForm(mmPickListParameters pickListParms) :
            base()
        {
            if(mmAppBase.IsRunning)
            {
                // Kept in oPickList so SetupGrid can map the table style to its TableName.
                oPickList = (mmBusinessObject)RegisterPrimaryBizObj((mmBaseBusinessObject)pickListParms.PickListBusinessObject);
            }
            InitializeComponent();
            if(mmAppBase.IsRunning)
            {
                // InitializeComponent leaves this null; the DefaultView set here is the DataView
                // that the search code reads back through the currency manager.
                grdPickList.BindingSourceMember = "PickList.DefaultView";

                // An empty caption keeps the designer text "Pick List Form".
                if(!mmString.Empty(pickListParms.PickListFormCaption))
                {
                    Text = pickListParms.PickListFormCaption;
                }

                SetupGrid(pickListParms);
            }
        }
        /// <summary>
        /// Dispose of resources used by this form.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
            this.grdPickList = new MiraLix.MM.Main.Windows.Forms.mmDataGrid();
            this.btnOK = new MiraLix.MM.Main.Windows.Forms.mmButton();
            this.btnCancel = new MiraLix.MM.Main.Windows.Forms.mmButton();
            this.txtSearch = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
            this.lblSearch = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            ((System.ComponentModel.ISupportInitialize)(this.grdPickList)).BeginInit();
            this.SuspendLayout();
            // 
            // grdPickList
            // 
            this.grdPickList.AddRowsWithDownArrow = false;
            this.grdPickList.AutoSetEnabled = false;
            this.grdPickList.BackgroundColor = System.Drawing.Color.White;
            this.grdPickList.BindingSource = "mmPickListBusinessObject";
            this.grdPickList.BindingSourceMember = null;
            this.grdPickList.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.grdPickList.DataMember = "";
            this.grdPickList.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.grdPickList.Location = new System.Drawing.Point(28, 48);
            this.grdPickList.MultiSelect = false;
            this.grdPickList.Name = "grdPickList";
            this.grdPickList.ReadOnly = true;
            this.grdPickList.SelectRowOnCellClick = true;
            this.grdPickList.Size = new System.Drawing.Size(504, 344);
            this.grdPickList.TabIndex = 2;
            this.grdPickList.SelectedRowCountChanged += new MiraLix.MM.Main.Windows.Forms.mmSelectedRowCountChangeDelegate(this.grdPickList_SelectedRowCountChanged);
            this.grdPickList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grdPickList_MouseDown);
            this.grdPickList.DoubleClick += new System.EventHandler(this.grdPickList_DoubleClick);
            // 
            // btnOK
            // 
            this.btnOK.BindingSource = null;
            this.btnOK.BindingSourceMember = null;
            this.btnOK.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Enabled = false;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnOK.Location = new System.Drawing.Point(199, 408);
            this.btnOK.Name = "btnOK";
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BindingSource = null;
            this.btnCancel.BindingSourceMember = null;
            this.btnCancel.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnCancel.Location = new System.Drawing.Point(287, 408);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // txtSearch
            // 
            this.txtSearch.BindingSourceMember = null;
            this.txtSearch.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.txtSearch.Location = new System.Drawing.Point(120, 16);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(408, 20);
            this.txtSearch.TabIndex = 1;
            this.txtSearch.TextChanged += new System.EventHandler(this.txtSearch_TextChanged);
            // 
            // lblSearch
            // 
            this.lblSearch.BindingSource = null;
            this.lblSearch.BindingSourceMember = null;
            this.lblSearch.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblSearch.Location = new System.Drawing.Point(32, 16);
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Size = new System.Drawing.Size(76, 16);
            this.lblSearch.TabIndex = 0;
            this.lblSearch.Text = "Search in List:";
            // 
            // mmPickListForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(560, 446);
            this.Controls.Add(this.lblSearch);
            this.Controls.Add(this.txtSearch);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.grdPickList);
            this.MinimumSize = new System.Drawing.Size(280, 240);
            this.Name = "mmPickListForm";
            this.Text = "Pick List Form";
            ((System.ComponentModel.ISupportInitialize)(this.grdPickList)).EndInit();
            this.ResumeLayout(false);

		}

        protected virtual void SetupGrid(mmPickListParameters pickListParms)
        {
            grdPickList.MultiSelect = pickListParms.GridMultiSelect;

            // With no column definitions no table style is added, and the grid shows the bound
            // table's own columns.
            if(pickListParms.GridColumns.Count > 0)
            {
                grdPickList.TableStyles.Add(TableStyle);

                ColumnStyles = new DataGridColumnStyle[pickListParms.GridColumns.Count];

                for(int i = 0; i < pickListParms.GridColumns.Count; i++)
                {
                    mmGridColumnDefinition ThisColumn = pickListParms.GridColumns[i];

                    ColumnStyles[i] = new DataGridTextBoxColumn();
                    DataGridTextBoxColumn TextColumn = (DataGridTextBoxColumn)ColumnStyles[i];

                    TextColumn.Alignment = ThisColumn.Alignment;

                    TextColumn.MappingName = ThisColumn.BindingSourceMember;
                    TextColumn.Format = ThisColumn.Format;
                    TextColumn.HeaderText = ThisColumn.HeaderText;
                    TextColumn.NullText = ThisColumn.NullText;
                    TextColumn.Width = ThisColumn.Width;

                    // Compared with ==, so unless the type overloads it, only the very same
                    // definition instance becomes the resize column.
                    if(pickListParms.GridColumns[i] == pickListParms.GridResizeColumn)
                    {
                        grdPickList.ResizeColumn = ColumnStyles[i];
                    }
                }

                TableStyle.GridColumnStyles.AddRange(ColumnStyles);
                // The style applies only when its mapping name matches the name of the bound
                // table.
                TableStyle.MappingName = oPickList.TableName;
            }
            // With no default sort column, sorting is turned off, which also disables the search
            // box and header clicks, since both check AllowSorting.
            if(pickListParms.GridDefaultSortColumn != null)
            {
                SortColumnField = pickListParms.GridDefaultSortColumn.BindingSourceMember;
            }
            else
            {
                grdPickList.AllowSorting = false;
            }
        }

        protected virtual void btnCancel_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        protected virtual void btnOK_Click(object sender, System.EventArgs e)
        {
            // Replaces any earlier result; only the first table is checked for rows.
            dsPickList = grdPickList.GetSelectedRows();

            if(dsPickList.Tables[0].Rows.Count > 0)
            {
                Close();
            }
        }

        protected virtual void grdPickList_DoubleClick(object sender, System.EventArgs e)
        {
            // Routes the double click through OK, so a disabled OK button (no selection) ignores
            // it.
            btnOK.PerformClick();
        }

        protected virtual void txtSearch_TextChanged(object sender, System.EventArgs e)
        {
            // ignore the textbox change if the list has no sort column
            if(grdPickList.AllowSorting)
            {
                // -1 means no match, and it stays -1 when the box is empty.
                int iRowToShow = -1;

                if(!mmString.Empty(txtSearch.Text))
                {
                    CurrencyManager pickListCurrencyMgr = grdPickList.GetCurrencyManager();
                    DataView pickListView=(DataView)pickListCurrencyMgr.List;
                    DataTable pickListTable=pickListView.Table;
                    // For the text "ab" on column Name, this filters Name like 'ab%' ordered by
                    // the view's sort, so foundrows[0] is the first match in display order.
                    DataRow[] foundrows=pickListTable.Select(String.Format(SortColumnField + " like '{0}%'", EscapeLikeValue(txtSearch.Text)),pickListView.Sort);

                    if(foundrows.Length > 0)
                    {
                        // Find looks up the key value in the view's Sort key and returns its
                        // display index, or -1.
                        iRowToShow = pickListView.Find(foundrows[0][SortColumnField]);
                    }
                }

                // clear selection before we change the row
                grdPickList.ClearSelectedRows();
                
                //if no rows changed (no match), set to the first row
                if(iRowToShow >= 0)
                {
                    // Besides selecting the row, this makes it current so the grid moves to it.
                    grdPickList.SelectRow(iRowToShow);
                    grdPickList.CurrentRowIndex = iRowToShow;
                }
                else
                {
                    // Used when there is no match or the text is empty; the selection is cleared
                    // again after the move to row 0.
                    grdPickList.CurrentRowIndex = 0;
                    grdPickList.ClearSelectedRows();
                }
            }
        }

        /// <summary>
        /// Escapes text for a LIKE literal in a DataColumn expression. *, %, [ and ] are wrapped in
        /// brackets so they match literally, and a single quote is doubled. For example, 50% gives
        /// 50[%] and O'B gives O''B.
        /// </summary>
        private static string EscapeLikeValue(string value)
        {
            StringBuilder sb = new StringBuilder(value.Length);
            foreach(char c in value)
            {
                if(c == '*' || c == '%' || c == '[' || c == ']')
                {
                    sb.Append('[').Append(c).Append(']');
                }
                else if(c == '\'')
                {
                    sb.Append("''");
                }
                else
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }

        protected virtual void grdPickList_MouseDown(object sender, MouseEventArgs e)
        {
            Point pt = new Point(e.X,e.Y);
            DataGrid.HitTestInfo hit = grdPickList.HitTest(pt);
            if(e.Button == MouseButtons.Left)
            {
                if(grdPickList.AllowSorting)
                {
                    if(hit.Type == DataGrid.HitTestType.ColumnHeader)
                    {
                        // Uses the single table style at index 0, which SetupGrid adds only when
                        // column definitions were given; otherwise the bound table's columns.
                        if(grdPickList.TableStyles.Count > 0)
                        {
                            DataGridTableStyle ts = grdPickList.TableStyles[0];
                            SortColumnField =
                                ts.GridColumnStyles[hit.Column].MappingName.ToString();
                        }
                        else
                        {
                            DataView sortView = (DataView)grdPickList.GetCurrencyManager().List;
                            // With no table style, the header index is used directly as a column
                            // index of the bound table.
                            SortColumnField = sortView.Table.Columns[hit.Column].ColumnName;
                        }

                        // If the box held text, this raises TextChanged, which with empty text
                        // moves to row 0 and clears the selection.
                        txtSearch.ResetText();          
                        
                        if(grdPickList.IsSelected(grdPickList.CurrentRowIndex))
                        {
                            grdPickList.UnSelect(grdPickList.CurrentRowIndex);
                        }

                        grdPickList.CurrentRowIndex = 0;

                        txtSearch.Focus();
                    }
                }
            }
        }

        protected virtual void grdPickList_SelectedRowCountChanged(object sender,MiraLix.MM.Main.Windows.Forms.mmSelectedRowCountChangeEventArgs e)
        {
            // OK is enabled only while at least one row is selected.
            btnOK.Enabled = (e.SelectedRowCount > 0);
        }
    }
}
