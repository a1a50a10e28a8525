/*
 * Lists the four schedules from appSettings as type and name and preselects the one DeprDates
 * holds. OK or a double-click runs btnOk_Click, which copies the chosen book's code, number and
 * period options into DeprDates, lets an open home form update and closes with DialogResult OK;
 * Cancel closes through its own DialogResult and leaves ReturnValue empty.
 */
namespace ALVERO.Briravel.Windows.Forms
{
    using System.Windows.Forms;
    using ALVERO.Briravel.Business;
    using ALVERO.Briravel.Main;
    using MiraLix.MM.Main.Windows.Forms;

    /// <summary>
    /// Dialog that picks the depreciation schedule (book 1 to 4) the program works on. OK makes it
    /// the selected schedule in DeprDates and sets ReturnValue to "OK".
    /// </summary>
    public class ScheduleForm : mmBusinessForm
    {
        private ListBox lstSchedule;
        private mmLabel lblPrompt;
        private mmButton btnOk;
        private mmButton btnCancel;
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// "OK" once a schedule is chosen; empty when the dialog is cancelled.
        /// </summary>
        public string ReturnValue = "";

        /// <summary>
        /// Book codes indexed by book number minus one, shown in the list and stored in
        /// DeprDates.SelBook on OK.
        /// </summary>
        private string[] types = {appSettings.SchedType1, appSettings.SchedType2, appSettings.SchedType3, appSettings.SchedType4};

        public ScheduleForm()
        {
            InitializeComponent();
            string[] names = {appSettings.SchedName1, appSettings.SchedName2, appSettings.SchedName3, appSettings.SchedName4};
            for (int i = 0; i < 4; i++)
            {
                lstSchedule.Items.Add(types[i] + "  " + names[i]);
            }
            // SelBookNumber counts from 1 and list rows count from 0, so book 3 selects row 2.
            lstSchedule.SelectedIndex = DeprDates.SelBookNumber - 1;
        }

        /// <summary>
        /// The main menu opens this form with Show and reads ReturnValue right after, so it is
        /// always shown as a modal dialog.
        /// </summary>
        public new void Show()
        {
            // Being new and not an override, this only applies through a ScheduleForm reference; a
            // call typed as Form still shows the form modeless.
            ShowDialog();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lstSchedule = new ListBox();
            this.lblPrompt = new mmLabel();
            this.btnOk = new mmButton();
            this.btnCancel = new mmButton();
            this.SuspendLayout();
            // 
            // lblPrompt
            // 
            this.lblPrompt.BindingSource = null;
            this.lblPrompt.BindingSourceMember = null;
            this.lblPrompt.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblPrompt.Location = new System.Drawing.Point(16, 12);
            this.lblPrompt.Name = "lblPrompt";
            this.lblPrompt.Size = new System.Drawing.Size(200, 13);
            this.lblPrompt.TabIndex = 1;
            this.lblPrompt.Text = "Select the depreciation schedule";
            // 
            // lstSchedule
            // 
            this.lstSchedule.Location = new System.Drawing.Point(16, 32);
            this.lstSchedule.Name = "lstSchedule";
            this.lstSchedule.Size = new System.Drawing.Size(232, 69);
            this.lstSchedule.TabIndex = 0;
            this.lstSchedule.DoubleClick += new System.EventHandler(this.btnOk_Click);
            // 
            // btnOk
            // 
            this.btnOk.BindingSource = null;
            this.btnOk.BindingSourceMember = null;
            this.btnOk.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.btnOk.FlatStyle = FlatStyle.System;
            this.btnOk.Location = new System.Drawing.Point(32, 116);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(88, 24);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "&OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BindingSource = null;
            this.btnCancel.BindingSourceMember = null;
            this.btnCancel.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.FlatStyle = FlatStyle.System;
            this.btnCancel.Location = new System.Drawing.Point(144, 116);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(88, 24);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "&Cancel";
            // 
            // ScheduleForm
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(264, 154);
            this.Controls.Add(this.lstSchedule);
            this.Controls.Add(this.lblPrompt);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ScheduleForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Schedule";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Makes the chosen book the selected schedule, with its 4-4-5 and 13 period options. An
        /// open home page shows the new schedule and refreshes its totals, which also rebuilds
        /// the asset selection for the new book.
        /// </summary>
        private void btnOk_Click(object sender, System.EventArgs e)
        {
            int iBook = lstSchedule.SelectedIndex + 1;
            // SelectedIndex is -1 when no row is chosen, giving 0 here; the click then changes
            // nothing and the dialog stays open.
            if (iBook < 1)
            {
                return;
            }
            bool[] fourFourFive = {appSettings.FourFourFive1, appSettings.FourFourFive2, appSettings.FourFourFive3, appSettings.FourFourFive4};
            bool[] thirteen = {appSettings.ThirteenPeriod1, appSettings.ThirteenPeriod2, appSettings.ThirteenPeriod3, appSettings.ThirteenPeriod4};
            DeprDates.SelSchedule = "BookType" + "ABCD"[iBook - 1];
            DeprDates.SelBook = types[iBook - 1];
            DeprDates.SelBookNumber = iBook;
            DeprDates.SelSchedule445 = fourFourFive[iBook - 1];
            // The 13-period option counts only with 4-4-5: when FourFourFive is false,
            // SelSchedule13 is false whatever ThirteenPeriod holds.
            DeprDates.SelSchedule13 = fourFourFive[iBook - 1] && thirteen[iBook - 1];
            if (AppDesktop.oHomeForm != null)
            {
                AppDesktop.oHomeForm.setSchedule();
                AppDesktop.oHomeForm.RefreshForm();
            }
            ReturnValue = "OK";
            // btnOk has no DialogResult of its own, so the dialog closes as OK only here, after
            // DeprDates is set.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
