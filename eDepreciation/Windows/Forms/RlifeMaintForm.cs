/*
 * Maintenance form for the recovery-life rows of the current asset and a given book type. The
 * constructor passes a new arlife to RegisterPrimaryBizObj, loads the rows for
 * appSettings.Assetid, and if none come back adds a row and fills its defaults through New_Rlife,
 * which then opens the properties tab. The start date box gets a typing mask that appends slashes
 * as the user types forward. Save and Cancel here only switch back to the list tab.
 */
using System;
using System.Data;
using System.Windows.Forms;
using MiraLix.MM.Main.Business;
using ALVERO.Briravel.Business;

namespace ALVERO.Briravel.Windows.Forms
{
    public partial class RlifeMaintForm : MiraLix.MM.Main.Windows.Forms.mmMaintenanceForm
    {
        private arlife oArlife;
        private DataSet dsArlife;
        private string sType;

        // This construtor is only to get the Window Designer to work
        // Don't use it
        public RlifeMaintForm()
        {
          
        }
        //Example of Passed Parameters
        public RlifeMaintForm( string sBookType)
        {
              oArlife = (arlife)RegisterPrimaryBizObj(new arlife());        
          InitializeComponent();
     
          dsArlife = oArlife.GetRlife(appSettings.Assetid, sBookType);
          // With no stored rows, a blank row is added and defaulted so the properties tab has
          // something to edit.
          if (dsArlife.Tables[0].Rows.Count  == 0)
          {
              oArlife.NewRow();
              New_Rlife();
          }
          sType = sBookType;
          this.txtStartDate.Text = DateTime.Today.ToShortDateString();
        }
        
        private void btnSave_Click(object sender, EventArgs e)
        {
           TabControl.SelectedTab = this.ListPage;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.TabControl.SelectedTab = this.ListPage;
         }

        private void btnNew_Click_1(object sender, EventArgs e)
        {
             New_Rlife();
        }
        private void New_Rlife()
        {
            int rows = oArlife.GetCurrentDataSet().Tables["arlife"].Rows.Count;
            // Moves the binding position to the table's last row, so the defaults below land in
            // the row the bound text boxes show.
            BindingContext[oArlife.GetCurrentDataSet(), "arlife"].Position = (rows-1);
            oArlife.DataRow["assetid"] = appSettings.Assetid;
            // rlife takes the current row count, so with three rows it becomes 3.
            oArlife.DataRow["rlife"] = rows;
            oArlife.DataRow["rorigmetho"] = "SL";
            oArlife.DataRow["rdate"] = DateTime.Today;
            oArlife.DataRow["rlifeyear"] = 0;
            oArlife.DataRow["rlifemonth"] = 0;
            oArlife.DataRow["Client_Id"] = appSettings.ClientId;
            //Activate Page
            TabControl.SelectedTab = this.PropertiesPage;
        }

        private int lastStartDateLength;

        private void txtStartDate_TextChanged(object sender, EventArgs e)
        {

            // The mask runs only when the text grew, so deleting characters is not re-masked; the
            // caret is then put at the end.
            if (this.txtStartDate.Text.Length > lastStartDateLength) this.txtStartDate.Text = DateInputMask(this.txtStartDate.Text);
            lastStartDateLength = this.txtStartDate.Text.Length;
            this.txtStartDate.SelectionStart = this.txtStartDate.Text.Length;
        }
        private string DateInputMask(string DateString)
        {
            int iCounter;
            string sDate = DateString;
            iCounter = DateString.Length;

            // At two characters, "12" becomes "12/" while "1/" is left alone; at five, "12/31"
            // becomes "12/31/" unless index 3 or 4 already holds a slash.
            if (iCounter == 2)
            {
                if (DateString.Substring(1, 1) != "/")
                {
                    sDate = (DateString.Trim() + "/");
                }
            }
            if (iCounter == 5)
            {
                if ((DateString.Substring(3, 1) != "/") && (DateString.Substring(4, 1) != "/"))
                {
                    sDate = (DateString.Trim() + "/");
                }
            }

            return sDate;

        }
    }
}
