/*
 * A save button behaviour whose enabled state follows business-object state changes, and whose
 * Save call hands its binding to mmButtonHelper.SaveHandler and keeps the outcome in Result.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace MiraLix.MM.Main.Windows.Forms
{
  #region mmToolBarButtonSave

  public class mmToolBarButtonSave : mmToolBarButtonBehavior
  {

    #region Declarations

    /// <summary>
    /// Result is assigned only by Save, and only when BindingFlag is true.
    /// </summary>
    public MiraLix.MM.Main.Business.mmSaveDataResult Result;

    [Category("Data")]
    [Browsable(true)]
    [Description("Specifies if the control is enabled when a new record is added to the associated business object.")]
    [DefaultValue(true)]
    public bool EnableOnAdd
    {

      get { return (_enableOnAdd); }
      set { _enableOnAdd = value; }

    }
    private bool _enableOnAdd = true;

    #endregion
    #region Disposal

    #region Declarations

    private System.ComponentModel.Container components = null;

    #endregion

    /// <summary> Dispose current object </summary>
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

    #endregion
    #region Designer Code

    private void InitializeComponent()
    {

      components = new System.ComponentModel.Container();

    }

    #endregion

    public mmToolBarButtonSave()
    {
      InitializeComponent();
    }

    public override void StateChangeHandler(MiraLix.MM.Main.Business.mmBaseBusinessObject bizObj, MiraLix.MM.Main.Business.mmBusinessStateChangeEventArgs e)
    {
      base.StateChangeHandler(bizObj, e);

      // The base handler runs first, then Enabled is overwritten with mmButtonHelper's decision,
      // which receives EnableOnAdd along with the binding source and member.
      Enabled = mmButtonHelper.StateChangeHandler(bizObj, e, BindingSource, BindingSourceMember, EnableOnAdd);
    }


    #region Public Methods

    public virtual void Save()
    {
      if (BindingFlag)
      {
        // BizObj is passed by reference, so SaveHandler may replace the button's business object.
        Result = mmButtonHelper.SaveHandler(this, BindingSource, BindingSourceMember, ref BizObj);
      }
    }

    #endregion Public Methods
  }
  #endregion
}
