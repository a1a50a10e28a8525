using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace ALVERO.Briravel
{
    /// <summary>
    /// Summary description for alveroComboBox.
    /// </summary>
    public class alveroComboBox : MiraLix.MM.Main.Windows.Forms.mmComboBox
    {
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// DropDownList, set below, limits the user to picking existing items; no free text can be
        /// typed.
        /// </summary>
        public alveroComboBox()
            : base()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // set styles common to ALVERO
            DropDownStyle = ComboBoxStyle.DropDownList;
        }

        /// <summary>
        /// Clean up any resources being used
        /// </summary>
        protected override void Dispose (bool disposing)
        {
            // The container is released only on an explicit Dispose, not from the finalizer. The
            // base cleanup runs in both cases.
            if (disposing)
            {
                if(components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Windows.Forms Designer support - do not use the code editor to modify the contents
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        // overide paint
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }
 
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
        }
    }//end class

}//end namespace
