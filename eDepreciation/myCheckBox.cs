using MiraLix.MM.Main.Windows.Forms;
using System.ComponentModel;
using System.Windows.Forms;

namespace ALVERO.Briravel
{
    /// <summary>
    /// Checkbox bound through an integer, since InitializeComponent sets BindingProperty to
    /// CheckedValue.
    /// </summary>
    public class myCheckBox : mmCheckBox
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private int _checkedValue = 0;

        [Bindable(true)]
        [DefaultValue(0)]
        [Description("checked value")]

        public int CheckedValue
        {
            get { return _checkedValue; }
            set 
            { 
                _checkedValue = value;
                // Any positive value checks the box, and zero or a negative clears it. Only this
                // setter links the two: toggling the box leaves CheckedValue unchanged.
                if (value > 0)
                    this.Checked = true;
                else
                    this.Checked = false;
            }
        }

        /// <summary>
        /// Adding to the container lets it dispose this control along with its other components.
        /// </summary>
        public myCheckBox(IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);
            InitializeComponent();
        }

        public myCheckBox()
        {
            InitializeComponent();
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

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.BindingProperty = "CheckedValue";
        }
		#endregion
    }
}
