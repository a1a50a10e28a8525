using System.ComponentModel;
using MiraLix.MM.Main;
using MiraLix.MM.Main.Windows.Forms;
using ALVERO.Briravel.Business;

namespace ALVERO.Briravel
{
    /// <summary>
    /// Pick list of one master list: FieldNum names the mlist list whose values it offers, as
    /// the combo of a FieldObject does for a master field.
    /// </summary>
    public class MlistCombo : alveroComboBox
    {
        private int _fieldNum = 0;

        [DefaultValue(0)]
        [Description("mList field number")]
        public int FieldNum
        {
            get { return _fieldNum; }
            set { _fieldNum = value; SetList(); }
        }

        public MlistCombo()
            : base()
        {
        }

        /// <summary>
        /// Each book's combo of a list (the four method combos all show list 62) keeps its own
        /// choice: it shows the list's table through a view of its own, since combos on one
        /// table share its position.
        /// </summary>
        protected override void OnDataSourceChanged(System.EventArgs e)
        {
            System.Data.DataTable oList = DataSource as System.Data.DataTable;
            if (oList != null)
            {
                DataSource = new System.Data.DataView(oList);
                return;
            }
            base.OnDataSourceChanged(e);
        }

        /// <summary>
        /// Binds the items to table "user" + FieldNum of the form's mlist object, where the value
        /// kept is the text shown (FieldNum 62 gives "user62.mvalue"), and loads that list. The
        /// list is loaded only while the program runs on a form that has an mlist object; in the
        /// designer only the binding names are set.
        /// </summary>
        private void SetList()
        {
            string sList = "user" + _fieldNum.ToString() + ".mvalue";

            BindingSource = "mlist";
            BindingSourceDisplayMember = sList;
            BindingSourceValueMember = sList;

            if (mmAppBase.IsRunning)
            {
                mmBusinessBaseForm oForm = mmAppDesktop.FormMgr.GetParentBusinessForm(this);
                if (oForm != null)
                {
                    mlist oMlist = oForm.GetBizObj(typeof(mlist)) as mlist;
                    if (oMlist != null)
                    {
                        oMlist.GetMlist(_fieldNum);
                    }
                }
            }
        }
    }
}
