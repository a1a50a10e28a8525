using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

using MiraLix.MM.Main.Builders;

namespace MiraLix.MM.Main.Windows.Forms
{
    /// <summary>
    /// mmToolStripButtonNewMaint extends the mmToolStripButtonNew object with navigation
    /// to new maintenance.
    /// </summary>
    public class mmToolStripButtonNewMaint 
        : mmToolStripButtonNew
    {
        // needed by the visual designer
        private System.ComponentModel.IContainer components = null;

        #region Constructors and Destructor
        /// <summary>Public designer support constructor.</summary>
        public mmToolStripButtonNewMaint()
        {
            // required by the visual designer
            InitializeComponent();
        }
        
        /// <summary>Public designer support constructor. mmToolStripButtonNewMaint is added to the container. </summary>
        /// <param name="container">The container that the instance should be contained by.</param>
        public mmToolStripButtonNewMaint(IContainer container)
        {
            // Adding to the container first means disposing that container also disposes this
            // button.
            container.Add(this);
            // required by the visual designer
            InitializeComponent();
        }

        /// <summary>Release the resources allocated to this control.</summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // always call the base dispose method
            base.Dispose(disposing);
        } 
        #endregion

        #region Visual Designer support
        // required by the visual designer
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }  
        #endregion

        protected override void mmToolStripButtonNew_Click(object sender, EventArgs e)
        {
            // The base click handling runs before any navigation.
            base.mmToolStripButtonNew_Click(sender, e);

            // The 'as' cast yields null when the owning business form is not a maintenance form,
            // and the button then does only what the base button does.
            mmMaintenanceForm parent = mmAppDesktop.FormMgr.GetParentBusinessForm(this)
                as mmMaintenanceForm;

            if (parent != null)
            {
                parent.NavigateNew();
            }
        }
    }
}
