/*
 * A base user control that forwards business-object registration to the business form containing
 * it and returns the object it was given.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using MiraLix.MM.Main;
using MiraLix.MM.Main.Business;
using MiraLix.MM.Main.Windows.Forms;

namespace MiraLix.MM.Main.Windows.Forms
{
  public class mmUserControl : System.Windows.Forms.UserControl
  {

    #region Disposal

    #region Declarations

    private System.ComponentModel.IContainer components = null;

    #endregion

    // Dispose current object
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #endregion
    #region Designer Code

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.AutoScaleMode = AutoScaleMode.Font;
    }

    #endregion
    #region Binding and Business Objects

    public virtual mmBaseBusinessObject RegisterBizObj(mmBaseBusinessObject businessObject)
    {
      // Registration happens only while mmAppBase.IsRunning is true and a parent business form is
      // found; otherwise the object is returned without being registered.
      if (mmAppBase.IsRunning)
      {
        mmBusinessBaseForm bizForm = mmAppDesktop.FormMgr.GetParentBusinessForm(this);
        if (bizForm != null)
        {
          bizForm.RegisterBizObj(businessObject);
        }
      }

      return businessObject;
    }

    public virtual mmBaseBusinessObject RegisterPrimaryBizObj(mmBaseBusinessObject businessObject)
    {
      // Registers the object first, then looks up the parent form again and makes the object its
      // PrimaryBizObj under the same two conditions.
      RegisterBizObj(businessObject);
      if (mmAppBase.IsRunning)
      {
        mmBusinessBaseForm bizForm = mmAppDesktop.FormMgr.GetParentBusinessForm(this);
        if (bizForm != null)
        {
          bizForm.PrimaryBizObj = businessObject;
        }
      }

      return businessObject;
    }

    #endregion

    public mmUserControl()
    {
      InitializeComponent();
    }
  }
}
