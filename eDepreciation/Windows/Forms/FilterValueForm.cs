/*
 * A dialog lists the values the mlist business object returns for one field number and lets the
 * user pick one value or, in multi-select mode, several. Pressing OK joins the chosen values into
 * MlistString, separated by ", ", and closes the form; the caller reads MlistString afterwards.
 * Cancel closes without touching it, so it stays null unless OK was pressed.
 */
using System;
using System.Data;
using System.Windows.Forms;
using MiraLix.MM.Main.Windows.Forms;
using ALVERO.Briravel.Business;

namespace ALVERO.Briravel.Windows.Forms
{
	public class FilterValueForm : mmBusinessForm
	{	
		private mlist					    oMlist;
		private DataSet						dsMlist;
        private mmButton                    btnCancel;
        private mmButton                    btnOk;
        private mmListBox                   lstValues;
        public string MlistString;
		
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		
		/// <summary>
		/// selMode true switches the list to MultiSimple so that clicks toggle several rows;
		/// otherwise the list keeps the designer's default selection mode.
		/// </summary>
		public FilterValueForm(int fieldNum, bool selMode)
		{
			this.oMlist = (mlist)this.RegisterBizObj(new mlist());
			InitializeComponent();
            // The list box finds this data through its BindingSource name "mlist", which is set in
            // InitializeComponent, with "mvalue" as both display and value member.
            this.dsMlist = oMlist.GetValues(fieldNum);
			if (selMode)
			{
				this.lstValues.SelectionMode = SelectionMode.MultiSimple;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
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
            this.btnCancel = new MiraLix.MM.Main.Windows.Forms.mmButton();
            this.btnOk = new MiraLix.MM.Main.Windows.Forms.mmButton();
            this.lstValues = new MiraLix.MM.Main.Windows.Forms.mmListBox();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.BindingSource = null;
            this.btnCancel.BindingSourceMember = null;
            this.btnCancel.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnCancel.Location = new System.Drawing.Point(168, 360);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(88, 24);
            this.btnCancel.TabIndex = 29;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ToolTipText = null;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.BindingSource = null;
            this.btnOk.BindingSourceMember = null;
            this.btnOk.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnOk.Location = new System.Drawing.Point(40, 360);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(88, 24);
            this.btnOk.TabIndex = 28;
            this.btnOk.Text = "OK";
            this.btnOk.ToolTipText = null;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // lstValues
            // 
            this.lstValues.AutoDisabledList = false;
            this.lstValues.AutoDisabledValue = false;
            this.lstValues.BindingSource = "mlist";
            this.lstValues.BindingSourceDisplayMember = "mvalue";
            this.lstValues.BindingSourceValueMember = "mvalue";
            this.lstValues.BindingValueSource = null;
            this.lstValues.BindingValueSourceMember = null;
            this.lstValues.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lstValues.Location = new System.Drawing.Point(8, 8);
            this.lstValues.Name = "lstValues";
            this.lstValues.Size = new System.Drawing.Size(280, 342);
            this.lstValues.TabIndex = 30;
            this.lstValues.ToolTipText = null;
            this.lstValues.ValueBinding = null;
            // 
            // FilterValueForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(296, 390);
            this.Controls.Add(this.lstValues);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Name = "FilterValueForm";
            this.Text = "Select Value(s)";
            this.ResumeLayout(false);

		}
		#endregion

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
            this.Close();
		}

		private void btnOk_Click(object sender, System.EventArgs e)
		{
			
			// Reset first, so pressing OK with nothing selected yields an empty string rather than
			// a value left from an earlier OK.
			MlistString = "";
			if (lstValues.SelectedItems.Count > 0)
			{
				// Takes column index 1 of each selected row, not the bound "mvalue" member;
				// choosing rows whose column 1 holds "A" and "B" gives "A, B".
				foreach (DataRowView oRow in lstValues.SelectedItems)
				{
					if (MlistString.Length > 0)
					{
						MlistString = MlistString + ", ";
					}
					MlistString = MlistString + oRow.Row.ItemArray[1].ToString();
				}
			}
			else
			{
				// Used when SelectedItems is empty; if SelectedValue is also null, MlistString
				// stays "".
				if (lstValues.SelectedValue != null)
				{
					MlistString = lstValues.SelectedValue.ToString();
				}
			}
			this.Close();
		}
	}
}
