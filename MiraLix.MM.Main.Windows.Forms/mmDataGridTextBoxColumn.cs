/*
 * A DataGrid text-box column that takes part in UI security. Setting ControlID registers it with
 * mmUISecurityStrategy, and setting AccessLevel passes the level to
 * mmUIHelper.SetSecurityAccessLevel. The three SetAccess methods either toggle ReadOnly or take
 * the column out of its table style. While security setup mode is on, the header text carries
 * SecureColumnPrefix so the column stands out in the grid. The column must belong to a
 * DataGridTableStyle that is attached to a DataGrid before SecuritySetup changes or Remove is
 * called, because both reach through DataGridTableStyle.
 */
using System;
using System.Drawing.Design;
using System.Resources;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using MiraLix.MM.Main.Business; //mmBaseBusinessObject
using MiraLix.MM.Main.Data; //mmDataSet
using MiraLix.MM.Main.Security;//mmSecurityAccessLevel
using MiraLix.MM.Main.Globalization;//mmLocalizeStrategy
using MiraLix.MM.Main.Builders;

namespace MiraLix.MM.Main.Windows.Forms
{
    public class mmDataGridTextBoxColumn : DataGridTextBoxColumn, ImmUISecurity
    {
        public mmDataGridTextBoxColumn()
            : base()
        {
            InitializeComponent();
        }
        private void InitializeComponent()
        {
        }

        #region  Auto Set Enabled

        private bool _autoSetEnabled = true;

        [
            Category("Data"),
            Browsable(true),
            Description("Specifies if the control is automatically disabled when bound to an empty table, and enabled when bound to a table containing data (while respecting security state)."),
            DefaultValue(true)
        ]
        public virtual bool AutoSetEnabled
        {
            get { return _autoSetEnabled; }
            set { _autoSetEnabled = value; }
        }

        #endregion

        #region  Security

        /// <summary>
        /// Receives security-setup events from a form and copies the flag into SecuritySetup, whose
        /// setter does the header and repaint work.
        /// </summary>
        public virtual void SecuritySetupHandler(ImmForm form, mmSecuritySetupEventArgs e)
        {
            SecuritySetup = e.SetupFlag;
        }

        private mmSecurityAccessLevel _accessLevel;
        [
            Browsable(false),
            DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        ]
        public virtual mmSecurityAccessLevel AccessLevel
        {
            get { return _accessLevel; }
            set
            {
                _accessLevel = value;
                // The value is stored first, and then this column is handed to mmUIHelper as an
                // ImmUISecurity together with the new level.
                mmUIHelper.SetSecurityAccessLevel(this, value);
            }
        }

        private Guid _controlID = Guid.Empty;

        [
            Browsable(true),
            Category("Security"),
            Editor(typeof(mmControlIDTypeEditor), typeof(UITypeEditor)),
            DefaultValue(null),
            Description("Unique security control ID.")
        ]
        public virtual Guid ControlID
        {
            get { return _controlID; }
            set
            {
                _controlID = value;
                // Every assignment registers the control again, even when the value is unchanged.
                RegisterSecurity();
            }
        }

        /// <summary>
        /// With the default "*", a header "Name" reads "*Name" while setup mode is on.
        /// </summary>
        private string _secureColumnPrefix = "*";

        [
            Category("Appearance"),
            Description("Header text prefix when in Security Setup mode")
        ]
        public virtual string SecureColumnPrefix
        {
            get { return _secureColumnPrefix; }
            set { _secureColumnPrefix = value; }
        }

        private bool _securitySetup = false;

        [
            Browsable(false),
            DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        ]
        public virtual bool SecuritySetup
        {
            get { return _securitySetup; }
            set
            {
                // This guard keeps repeated assignments from acting twice: turning setup on twice
                // would give "**Name", and turning it off twice would strip twice.
                if (_securitySetup == value)
                    return;
                _securitySetup = value;
                if (value)
                {
                    // The setter reaches the owning grid through DataGridTableStyle.DataGrid, so
                    // the column must already sit in a table style attached to a grid.
                    DataGridTableStyle.DataGrid.Invalidate();
                    string headerTextBuf = SecureColumnPrefix + HeaderText;
                    HeaderText = headerTextBuf;
                }
                else
                {
                    DataGridTableStyle.DataGrid.Invalidate();
                    // Strips the prefix by length alone, assuming the header still starts with it.
                    // Changing SecureColumnPrefix while this is set cuts real header text or throws
                    // if the header is shorter than the prefix.
                    string headerTextBuffer = HeaderText.Remove(0, SecureColumnPrefix.Length);
                    HeaderText = headerTextBuffer;
                }
            }
        }

        public virtual void RegisterSecurity()
        {
            mmUISecurityStrategy.RegisterSecureControl(this);
        }
        #endregion

        public virtual void SetAccessFull()
        {
            ReadOnly = false;
        }

        public virtual void SetAccessNone()
        {
            // No access takes the column out of its table style's column collection instead of
            // hiding it, so the column is gone from the grid, not just hidden.
            Remove();
        }

        public virtual void SetAccessReadOnly()
        {
            ReadOnly = true;
        }

        public virtual void Remove()
        {
            DataGridTableStyle.GridColumnStyles.Remove(this);
        }
    }
}
