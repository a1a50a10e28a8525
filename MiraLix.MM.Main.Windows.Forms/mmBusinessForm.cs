using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

namespace MiraLix.MM.Main.Windows.Forms
{
  using MiraLix.MM.Main.Business;
  using MiraLix.MM.Main.Collections;
  using MiraLix.MM.Main.Data;
  using mmApp = MiraLix.MM.Main.Windows.Forms.mmAppDesktop;

  /// <summary>
  /// mmBusinessForm is a base class for developing Mere Mortals
  /// Main Data Entity (MDE) Pattern forms, also known as Entity Maintenance
  /// forms or Data Entry forms. This class inherits from mmEntityBusinessForm and is a
  /// subclass of System.Windows.Forms.Form.
  /// </summary>
  public class mmBusinessForm : mmEntityBusinessForm
  {
    /// <summary>
    /// A string representing the primary DataTable of the form.
    /// </summary>
    protected string PrimaryBindingSourceTable;

    /// <summary>
    /// A string representing the primary DataView of the form.
    /// </summary>
    protected string PrimaryBindingSourceView;

    /// <summary>
    /// List collection of all BindingSource DataViews.
    /// </summary>
    public List<DataView> BindingSourceDataViews = new List<DataView>();

    /// <summary>
    /// List collection of all BindingSource DataTables.
    /// </summary>
    public List<DataTable> BindingSourceDataTables = new List<DataTable>();

    /// <summary>
    /// List collection of reference counts for the BindingSource DataViews.
    /// </summary>
    public List<int> DataViewsRefCount = new List<int>();

    /// <summary>
    /// List collection of reference counts for the BindingSource DataTables.
    /// </summary>
    public List<int> DataTablesRefCount = new List<int>();

    private System.ComponentModel.Container components = null;

    /// <summary>
    /// An ArrayList for storing all DataSets for error checking.
    /// </summary>
    protected ArrayList ErrorDataSetList = new ArrayList();
    /// <summary>
    /// Sets the current DataSet for error checking.
    /// </summary>
    protected DataSet CurrentErrorDataSet = null;
    /// <summary>
    /// Forces the form to ignore any requests to navigate the DataSet.
    /// </summary>
    protected bool IgnoreNavigation = false;

    /// <summary>
    /// Initializes a new instance of the <see cref="mmBusinessForm"/> class.
    /// </summary>
    public mmBusinessForm()
    {
      AutoNewOnDelete = false;
      AutoNewOnSave = false;

      //
      // Required for Win Form Designer support
      //
      InitializeComponent();
    }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      // 
      // mmBusinessForm
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.ClientSize = new System.Drawing.Size(292, 273);
      this.Name = "mmBusinessForm";
      this.Text = "BusinessForm";
      this.Load += new System.EventHandler(this.mmBusinessForm_Load);

    }

    /// <summary>
    /// Displays the Save Changes Dialog which asks the user if they would like
    /// to save any changes made.
    /// </summary>
    /// <param name="bizObj">Business object that may contain changes that need
    /// to be saved.</param>
    /// <returns>A <see cref="DialogResult"/> enumeration value indicating
    /// whether the user wants to save any changes.</returns>
    public override DialogResult AskSaveChanges(mmBaseBusinessObject bizObj)
    {
      // Ask to save the changes
      DialogResult result = this.DisplaySaveChangesDialog();

      // Save the biz obj if necessary
      mmBusinessObject rbizObj = bizObj as mmBusinessObject;
      // Only mmBusinessObject instances are saved or cancelled here; for other types the user's
      // answer is returned without acting on it.
      if (rbizObj != null)
      {
        mmSaveDataResult sresult = mmSaveDataResult.RulesPassed;
        switch (result)
        {
          case DialogResult.Yes:
            sresult = Save(rbizObj);
            // A save that did not pass the rules turns the answer into Cancel, so callers do not
            // go on to discard or leave the edited row.
            if (sresult != mmSaveDataResult.RulesPassed)
            {
              result = DialogResult.Cancel;
            }
            break;
          // Answering No discards the unsaved edits before the caller goes on.
          case DialogResult.No:
            this.Cancel(rbizObj);
            break;
        }
      }
      return result;
    }

    /// <summary>Binds the BizObj to the form.</summary>
    public override void BindAllControls()
    {
      foreach (mmBusinessObject rbizObj in this.RefBizObj)
      {
        rbizObj.CallStateChange(mmBusinessState.Bind);
      }
    }

    /// <summary>Binds data to visual controls.</summary>
    /// <param name="control">A <see cref="ImmBinding"/> visual control.</param>
    /// <remarks>This is called if the Business Object is
    /// an <see cref="mmEntityBusinessObject"/> or an <see cref="mmAbstractBusinessObject"/>.</remarks>
    public virtual void BindControl(object control)
    {
      mmBaseBusinessObject bizObj;
      ImmBinding mmControl = control as ImmBinding;
      ImmBindingList mmCommon;

      if (mmControl != null)
      {
        // Simple Binding Sources are required
        if (mmString.Empty(mmControl.BindingSource) == false)
        {
          bizObj = GetBizObj(mmControl.BindingSource);
          this.BindControl(bizObj, mmControl);
        }

        mmCommon = control as ImmBindingList;
        if ((mmCommon != null) && (mmString.Empty(mmCommon.BindingValueSource) == false))
        {
          bizObj = GetBizObj(mmCommon.BindingValueSource);
          this.BindControl(bizObj, mmControl);
        }
      }
    }
    /// <summary>Binds data to visual controls.</summary>
    /// <param name="control">A <see cref="ImmBinding"/> visual control.</param>
    /// <remarks>This is called if the Business Object is
    /// an <see cref="mmEntityBusinessObject"/> or an <see cref="mmAbstractBusinessObject"/>.</remarks>
    public override void BindControl(mmBaseBusinessObject bizObj, ImmBinding control)
    {
      mmBusinessObject mmAbstractBizObj = bizObj as mmBusinessObject;

      if (mmAbstractBizObj != null)
      {
        if (mmAbstractBizObj.GetCurrentDataSet() != null)
        {
          control.OnBindData(bizObj, new mmBusinessStateChangeEventArgs(mmBusinessState.Bind, mmAbstractBizObj.CurrentTableName, mmAbstractBizObj.GetPrimaryKeyValue(), mmAbstractBizObj.GetPrimaryKeyValues()));
        }
      }
    }
    /// <summary>
    /// Cancels any unsaved edits made to the specified business object for
    /// the current data row.  The specified DataView determines the DataRow
    /// when the changes need to be discarded.
    /// </summary>
    /// <param name="bizObj">
    /// The business object containing the data changes to discard.
    /// </param>
    /// <param name="dv">
    /// The data view of the current data row where the changes will be
    /// discarded.
    /// </param>
    public virtual void Cancel(mmBusinessObject bizObj, DataView dv)
    {
      DataRowView drView;

      if (bizObj != null)
      {
        if (this.HookPreCancel(bizObj, dv) == true)
        {
          bizObj.Cancel(dv);
          this.HookPostCancel(bizObj, dv);
          if (bizObj == PrimaryBizObj)
            this.SetFocus(this.FocusOnCancelControl);

          // After the cancel, the business object's DataRow follows the row now current in the
          // view, or becomes null when there is none.
          drView = this.GetCurrentRow(dv);
          if (drView != null)
          {
            bizObj.DataRow = drView.Row;
          }
          else
          {
            bizObj.DataRow = null;
          }
        }
      }
    }
    /// <summary>
    /// Cancels any unsaved edits made to the specified business object for
    /// the current data row.  The specified data table name determines the
    /// DataRow when the changes need to be discarded.
    /// </summary>
    /// <param name="bizObj">
    /// The business object containing the data changes to discard.
    /// </param>
    /// <param name="tableName">
    /// The name of the table of the current data row where the changes will
    /// be discarded.
    /// </param>
    public virtual void Cancel(mmBusinessObject bizObj, string tableName)
    {
      DataRowView drView;

      if (bizObj != null)
      {
        // A null or empty table name falls back to the business object's own TableName.
        if (tableName == null || tableName == "")
        {
          tableName = bizObj.TableName;
        }

        if (this.HookPreCancel(bizObj, tableName) == true)
        {
          bizObj.Cancel(bizObj.GetCurrentDataSet(), tableName);
          this.HookPostCancel(bizObj, tableName);
          if (bizObj == PrimaryBizObj)
            this.SetFocus(this.FocusOnCancelControl);

          drView = this.GetCurrentRow(bizObj.GetCurrentDataSet(), tableName);
          if (drView != null)
          {
            bizObj.DataRow = drView.Row;
          }
          else
          {
            bizObj.DataRow = null;
          }
        }
      }
    }
    /// <summary>
    /// Cancels any unsaved edits made to the specified business object.
    /// It uses the TableName of the business object to determine the
    /// DataRow when the changes need to be discarded.
    /// </summary>
    /// <param name="bizObj">
    /// The business object containing the data changes to discard.
    /// </param>
    public virtual void Cancel(mmBusinessObject bizObj)
    {
      // Throws NullReferenceException when bizObj is null, because TableName is read before the
      // null check in the called overload.
      this.Cancel(bizObj, bizObj.TableName);
    }
    /// <summary>
    /// Cancels any unsaved edits made to the primary business object.  The
    /// primary business object must be a 
    /// <see cref="mmBusinessObject">mmBusinessObject</see> type, and the
    /// specified data view or data table name or PrimaryBizObj.TableName
    /// determine the DataRow when the changes need to be discarded. The
    /// appropriate Cancel() method is called.
    /// </summary>
    public override void Cancel()
    {
      mmEntityBusinessObject entityBizObj = PrimaryBizObj as mmEntityBusinessObject;
      mmBusinessObject bizObj;

      if (entityBizObj != null)
      {
        // Entity business objects are cancelled by the base class; any other type that is not an
        // mmBusinessObject is ignored.
        base.Cancel(entityBizObj);
      }
      else
      {
        bizObj = PrimaryBizObj as mmBusinessObject;
        if (bizObj != null)
        {
          this.Cancel(bizObj);
        }
      }
    }
    /// <summary>
    /// Creates the form's <see cref="mmBusinessToolStrip"/> object. By default,
    /// it uses the <see cref="mmFactoryDesktop" />
    /// to create the toolbar and adds it to the form's controls.
    /// You can override this method
    /// to create a toolbar of your choice.
    /// 
    /// </summary>
    protected virtual void CreateNavToolBar()
    {
      this.NavToolBar = ((mmFactoryDesktop)mmApp.Factory).CreateNavigationToolStrip();

      Controls.Add(this.NavToolBar);
    }
    /// <summary>
    /// Deletes the current DataRow in the given DataView in the
    /// given <see cref="mmBusinessObject">business object</see>.
    /// </summary>
    /// <param name="bizObj">
    /// The business object where the DataRow is to be deleted.
    /// </param>
    /// <param name="drView">The DataRowView to be deleted.</param>
    /// <remarks>
    /// A DataView must be specified since the underlying data might be stored
    /// in a database or object.
    /// </remarks>
    public virtual bool Delete(mmBusinessObject bizObj, DataRowView drView)
    {
      bool result = false;
      DialogResult confirmResult;

      // A null row means there is nothing current to delete, so no confirmation is shown and false
      // is returned.
      if (drView != null)
      {
        confirmResult = this.DisplayDeleteDialog();
        if (confirmResult == System.Windows.Forms.DialogResult.Yes)
        {
          if (this.HookPreDelete(drView) == true)
          {
            result = bizObj.Delete(drView);
          }

          // HookPostDelete runs only when the delete really happened, not when the user or
          // HookPreDelete declined it.
          if (result == true)
          {
            this.HookPostDelete(bizObj, drView.Row.Table.TableName);
          }
        }
      }

      return result;
    }
    /// <summary>
    /// Deletes the current DataRow in the given DataView in the
    /// given <see cref="mmBusinessObject">business object</see>.
    /// </summary>
    /// <param name="bizObj">
    /// The business object where the DataRow is to be deleted.
    /// </param>
    /// <param name="dv">The DataView containing the DataRow.</param>
    /// <remarks>
    /// A DataView must be specified since the underlying data might be stored
    /// in a database or object.
    /// </remarks>
    public virtual bool Delete(mmBusinessObject bizObj, DataView dv)
    {
      bool result = false;
      DataRowView drView;

      if (bizObj != null)
      {
        drView = this.GetCurrentRow(dv);

        result = this.Delete(bizObj, drView);
        // After deleting from the primary business object, either a new row is started or focus
        // moves, depending on AutoNewOnDelete.
        if (result == true && bizObj == PrimaryBizObj)
        {
          if (this.AutoNewOnDelete == true)
            this.NewRow(bizObj, dv);
          else
            this.SetFocus(this.FocusOnDeleteControl);
        }
      }

      return result;
    }
    /// <summary>
    /// Deletes the current DataRow in the given DataTable in the
    /// given <see cref="mmBusinessObject">business object</see>.
    /// </summary>
    /// <param name="bizObj">
    /// The business object where the DataRow is to be deleted.
    /// </param>
    /// <param name="tableName">
    /// The name of the DataTable containing the DataRow.
    /// </param>
    /// <remarks>
    /// A DataView must be specified since the underlying data might be stored
    /// in a database or object.
    /// </remarks>
    public virtual bool Delete(mmBusinessObject bizObj, string tableName)
    {
      bool result = false;
      DataRowView drView;

      if (bizObj != null)
      {
        if (tableName == null || tableName == "")
        {
          tableName = bizObj.TableName;
        }

        drView = this.GetCurrentRow(bizObj.GetCurrentDataSet(), tableName);

        result = this.Delete(bizObj, drView);
        if (result == true && bizObj == PrimaryBizObj)
        {
          if (this.AutoNewOnDelete == true)
            this.NewRow(bizObj, tableName);
          else
            this.SetFocus(this.FocusOnDeleteControl);
        }
      }

      return result;
    }
    /// <summary>
    /// Deletes the current row in the specified business object.  The Tablename
    /// of the business object is used to determine the DataView and
    /// DataRow to be deleted.
    /// </summary>
    /// <param name="bizObj">
    /// The business object that contains the data row to be deleted.
    /// </param>
    public virtual bool Delete(mmBusinessObject bizObj)
    {
      return this.Delete(bizObj, bizObj.TableName);
    }
    /// <summary>
    /// Deletes the current DataRow for the primary business object.  The
    /// primary business object must be a
    /// <see cref="mmBusinessObject">mmBusinessObject</see> type, and the
    /// DataView is then used to determine the current DataRow of the primary
    /// business object to be deleted. The necessary Delete() method is called
    /// to delete the data row.
    /// </summary>
    public override bool Delete()
    {
      // With no primary business object the result stays true even though nothing was deleted.
      bool result = true;

      mmEntityBusinessObject entityBizObj = PrimaryBizObj as mmEntityBusinessObject;
      mmBusinessObject mmAbstractBizObj;

      if (entityBizObj != null)
      {
        result = base.Delete(entityBizObj);
      }
      else
      {
        // A direct cast, unlike the as casts elsewhere, so a primary business object of another
        // type throws InvalidCastException here.
        mmAbstractBizObj = (mmBusinessObject)PrimaryBizObj;
        if (mmAbstractBizObj != null)
        {
          result = this.Delete(mmAbstractBizObj);
        }
      }

      return result;
    }
    /// <summary>
    /// Displays the BrokenRuleForm or a suitable display form for all the
    /// broken rule messages.
    /// </summary>
    /// <param name="bizRule">A business rule that has generated at least one
    /// broken rule.
    /// </param>
    protected virtual void DisplayBrokenRuleDialog(mmBusinessRuleBase bizRule)
    {
      mmBrokenRulesForm brokenRuleForm = new mmBrokenRulesForm(bizRule);

      brokenRuleForm.ShowDialog();
    }
    /// <summary>
    /// Checks the static switches and current state of the specified business rule
    /// to call DisplayBrokenRuleDialog() and/or DisplayErrorProviderRules()
    /// </summary>
    /// <param name="bizRule">A business rule that has generated at least one
    /// broken rule.
    /// </param>
    protected virtual void DisplayBrokenRules(mmBusinessRule bizRule)
    {
      if (DisplayErrorDialog == true)
      {
        // The dialog appears only when there is at least one broken rule or warning of any kind.
        if (bizRule.BrokenRuleCount > 0 || bizRule.WarningCount > 0 || bizRule.ErrorProviderBrokenRuleCount > 0 || bizRule.ErrorProviderWarningCount > 0)
        {
          DisplayBrokenRuleDialog(bizRule);
        }
      }
      if (DisplayErrorProvider == true)
      {
        DisplayErrorProviderRules(bizRule);
      }
    }

    /// <summary>
    /// Checks the current state of the specified business rule to call 
    /// DisplayErrorProviderBrokenRuleDialog() and/or DisplayErrorProviderWarningsDialog()
    /// </summary>
    /// <param name="bizRule">A business rule that has generated 
    /// at least one broken rule.
    /// </param>
    protected virtual void DisplayErrorProviderRules(mmBusinessRuleBase bizRule)
    {
      if (bizRule.ErrorProviderBrokenRuleCount > 0 || bizRule.ErrorProviderWarningCount > 0)
      {
        // When the broken rule dialog is turned off, a shorter dialog is shown instead; broken
        // rules take precedence over warnings.
        if (!DisplayErrorDialog)
        {
          if (bizRule.ErrorProviderBrokenRuleCount > 0)
          {
            this.DisplayErrorProviderBrokenRuleDialog();
          }
          else
          {
            this.DisplayErrorProviderWarningsDialog();
          }
        }

        // Error markers are set only for mmBusinessRule instances, although the counts come from
        // the base rule.
        mmBusinessRule mbr = bizRule as mmBusinessRule;
        if (mbr != null)
        {
          for (int i = 0; i < bizRule.ErrorProviderBrokenRuleCount; ++i)
          {
            SetErrorProvider(bizRule.GetErrorProviderRule(i));
          }
          for (int i = 0; i < bizRule.ErrorProviderWarningCount; ++i)
          {
            SetErrorProvider(bizRule.GetErrorProviderWarning(i));
          }
        }
      }
    }
    /// <summary>
    /// Calls the EndEdit method of the current BindingContext to commit any
    /// changes to the underlying data.
    /// </summary>
    public override void EndEdit()
    {
      // First try the Control that has the focus
      if (this.ActiveControl != null)
      {
        // The focused grid, or a grid that contains the focused cell editor, commits its own edit;
        // otherwise the first data binding of the focused control commits.
        ImmBindingDataGrid dgrid = this.ActiveControl as ImmBindingDataGrid;
        if (dgrid != null)
        {
          dgrid.EndEdit();
        }
        else
        {
          dgrid = this.ActiveControl.Parent as ImmBindingDataGrid;
          if (dgrid != null)
          {
            dgrid.EndEdit();
          }
          else
          {
            Control control = this.ActiveControl;
            if (control != null && control.DataBindings.Count > 0)
            {
              this.BindingContext[control.DataBindings[0].DataSource].EndCurrentEdit();
            }
          }
        }
      }
      // Commit data too
      foreach (DataTable dtBoundIndex in this.BindingSourceDataTables)
      {
        // Position is -1 when the table has no current row, and then nothing is committed.
        int rowPosition = this.BindingContext[dtBoundIndex.DataSet, dtBoundIndex.TableName].Position;
        if (rowPosition >= 0)
        {
          // Both the row and the matching DefaultView row are ended; this assumes the binding
          // position indexes the same row in Rows and in DefaultView, which holds only while the
          // default view is unsorted and unfiltered.
          dtBoundIndex.Rows[rowPosition].EndEdit();
          dtBoundIndex.DefaultView[rowPosition].EndEdit();
        }
      }
      // Commit data too
      foreach (DataView dvBoundIndex in this.BindingSourceDataViews)
      {
        int rowPosition = this.BindingContext[dvBoundIndex].Position;
        if (rowPosition >= 0)
        {
          dvBoundIndex[rowPosition].EndEdit();
        }
      }
    }
    /// <summary>Gets the current DataRowView of the specified DataSet
    /// and DataTable.</summary>
    /// <param name="ds">The DataSet containing the DataTable.</param>
    /// <param name="tableName">The DataTable to obtain the current
    /// DataRowView.</param>
    /// <returns>A <see cref="DataRowView"/> from the specified DataSet and
    /// DataTable.</returns>
    public virtual DataRowView GetCurrentRow(DataSet ds, string tableName)
    {
      // An empty table returns null rather than a Current value, because Current throws when there
      // are no rows.
      if (ds.Tables[tableName].Rows.Count != 0)
      {
        return (DataRowView)this.BindingContext[ds, tableName].Current;
      }
      else
      {
        return null;
      }
    }
    /// <summary>
    /// Returns the DataRowView of the current DataRow of the
    /// current DataSet and DataTable.
    /// </summary>
    /// <param name="bizObj">
    /// The business object containing the DataSet.
    /// </param>
    /// <param name="tableName">
    /// The DataTable of the current DataRow to return.
    /// </param>
    public virtual DataRowView GetCurrentRow(mmBusinessObject bizObj, string tableName)
    {
      DataRowView drView = null;
      DataSet ds;

      if (bizObj != null)
      {
        ds = bizObj.GetCurrentDataSet();
        // Throws when the DataSet has no table with this name, since Tables[name] returns null.
        if (ds.Tables[tableName].Rows.Count > 0)
        {
          drView = this.GetCurrentRow(ds, tableName);
        }
      }

      return drView;
    }
    /// <summary>
    /// Returns the DataRowView of the current DataRow of the specified business
    /// object.
    /// </summary>
    /// <param name="bizObj">
    /// The business object containing the current DataRow of the current
    /// DataSet of the specified business object and DataTable.
    /// </param>
    public virtual DataRowView GetCurrentRow(mmBusinessObject bizObj)
    {
      return this.GetCurrentRow(bizObj, bizObj.TableName);
    }
    /// <summary>Gets the current DataRowView of the specified DataView.</summary>
    /// <param name="dv">The DataView to obtain the current DataRowView.</param>
    /// <returns>A <see cref="DataRowView"/>
    /// from the specified DataView.</returns>
    public virtual DataRowView GetCurrentRow(DataView dv)
    {
      return (DataRowView)this.BindingContext[dv].Current;
    }
    /// <summary>
    /// Obtains the current position or index of the current DataRow in the
    /// current DataSet using the specified business object and
    /// DataTable.
    /// </summary>
    /// <param name="bizObj">
    /// The business object containing the DataSet.
    /// </param>
    /// <param name="tableName">
    /// The DataTable of the DataRow to determine the position or index.
    /// </param>
    /// <returns>An integer containing the position or index of the current
    /// DataRow.</returns>
    public virtual int GetCurrentPosition(mmBusinessObject bizObj, string tableName)
    {
      // Stays -1 for a null business object or an empty table.
      int position = -1;
      DataSet ds;

      if (bizObj != null)
      {
        ds = bizObj.GetCurrentDataSet();
        if (ds.Tables[tableName].Rows.Count > 0)
        {
          position = this.GetCurrentPosition(ds, tableName);
        }
      }

      return position;
    }
    /// <summary>
    /// Obtains the current position or index of the current DataRow of the
    /// specified DataSet and DataTable.
    /// </summary>
    /// <param name="ds">The DataSet containing the DataTable.</param>
    /// <param name="tableName">
    /// The DataTable of the DataRow to determine the position or index.
    /// </param>
    /// <returns>An integer containing the position or index of the current
    /// DataRow.</returns>
    public virtual int GetCurrentPosition(DataSet ds, string tableName)
    {
      return this.BindingContext[ds, tableName].Position;
    }
    /// <summary>
    /// Obtains the current position or index of the 
    /// current DataSet using the specified DataView.
    /// </summary>
    /// <param name="dv">
    /// The DataView to determine the position or index.
    /// </param>
    /// <returns>An integer containing the position or index.</returns>
    public virtual int GetCurrentPosition(DataView dv)
    {
      return this.BindingContext[dv].Position;
    }
    /// <summary>
    /// Obtains the current position or index of the current DataRow of the
    /// specified business object.
    /// </summary>
    /// <param name="bizObj">
    /// The business object containing the DataSet with the DataTable of the
    /// DataRow to determine the position or index.
    /// </param>
    /// <returns>An integer containing the position or index of the current
    /// DataRow.</returns>
    public virtual int GetCurrentPosition(mmBusinessObject bizObj)
    {
      return this.GetCurrentPosition(bizObj, bizObj.TableName);
    }

    /// <summary>
    /// Configures the navigation tool bar according to the static
    /// switches for the form.
    /// </summary>
    protected virtual void InitializeNavToolBar()
    {
      // Create the form's tool bar
      switch (this.DisplayNavigationToolbar)
      {
        // The form gets its own toolbar, created on first use, and registers itself so the buttons
        // act on this form.
        case mmNavigationToolBars.ToolBarOnActiveForm:
          // Load the toolbar if default is on
          this.ShowNavToolBar();
          // navigation buttons to work
          this.NavToolBar.RegisterForm(this);
          break;
        // All forms share the main form's toolbar; registering this form points its buttons at
        // this form's data.
        case mmNavigationToolBars.ToolBarOnMainForm:
          // Ensure toolbar created in two-tiered testing
          mmAppDesktop.MainForm.ShowNavToolBar();
          // Set form navigation buttons to work on main form toolbar
          mmAppDesktop.MainForm.NavToolBar.RegisterForm(this);
          this.NavToolBar = mmAppDesktop.MainForm.NavToolBar;
          break;
      }
    }

    /// <summary>
    /// This is the main navigation method that navigates the data within the
    /// current data view of the BindingContext object.
    /// </summary>
    /// <remarks>
    /// To create a form with tool tips you will need to override the 
    /// InitializeNavToolBar() in order to create a newtoolbar that is of type
    /// NavigateToolBar class.  This might also require you to override the
    /// CreateNavToolBar() method to create the actual toolbar you want to show.
    /// </remarks>
    /// <param name="navPosition">Type of navigation to perform</param>
    public override void NavigateData(mmNavigate navPosition, bool raiseEvents)
    {
      if (this.NavControl != null && this.IgnoreNavigation == false)
      {
        // Check for Cancel Navigation
        if (this.HookPreNavigate() == true)
        {
          // Refresh and Update only redisplay the current row, so they skip committing edits and
          // the save prompt.
          if (raiseEvents == true && (navPosition != mmNavigate.Refresh && navPosition != mmNavigate.Update))
          {
            this.EndEdit();
            if (this.IsChanged() == true)
            {
              // The focus targets are cleared while asking so that a Save or Cancel done from the
              // prompt does not move focus away from the control the user is navigating from; they
              // are restored afterward whatever the answer.
              Control focusOnCancel = this.FocusOnCancelControl;
              Control focusOnSave = this.FocusOnSaveControl;

              this.FocusOnCancelControl = null;
              this.FocusOnSaveControl = null;

              DialogResult result = this.AskSaveChanges();

              this.FocusOnCancelControl = focusOnCancel;
              this.FocusOnSaveControl = focusOnSave;

              // Cancel from the prompt, or a failed save (AskSaveChanges turns a failed save into
              // Cancel), stops the navigation, and HookPostNavigate is not called.
              if (result == DialogResult.Cancel)
                return;
            }
          }

          mmBaseBusinessObject rBizObj = this.GetBizObj(this.NavControl.BindingSource);
          if (rBizObj is mmEntityBusinessObject)
          {
            base.NavigateData(navPosition, raiseEvents);
          }
          else
          {
            mmBusinessObject mmBizObj = rBizObj as mmBusinessObject;
            if (mmBizObj != null)
            {
              // The first call with Refresh only reads the current row, so NavigatingData sees the
              // row being left before the position moves.
              DataRowView drView = this.NavControl.NavigateData(this.BindingContext,
                                      mmBizObj, mmNavigate.Refresh);

              if (navPosition != mmNavigate.Refresh)
              {
                if (raiseEvents == true)
                  mmBizObj.NavigatingData(drView);

                // Update keeps the row read above, so NavigatedData and the title description use
                // the current row without moving.
                if (navPosition != mmNavigate.Update)
                  drView = this.NavControl.NavigateData(this.BindingContext,
                                                  mmBizObj, navPosition);

                if (drView != null && raiseEvents == true)
                  mmBizObj.NavigatedData(drView);
              }

              if (this.AddDescToFormTitle == true)
                this.AddFormTitleDescription(mmBizObj.GetDescription(drView));
            }
          }

          // Do Post Cancel Navigation processing
          this.HookPostNavigate();
        }
      }
    }
    /// <summary>Determines when data in the form has been changed.</summary>
    /// <returns>A <see cref="bool"/> value indicating whether the data
    /// has been changed.</returns>
    public virtual bool IsChanged()
    {
      bool result = false;

      if (this.PrimaryBizObj != null)
      {
        result = this.PrimaryBizObj.IsChanged();
      }

      return result;
    }
    /// <summary>
    /// Adds a new DataRow in the specified business object for the given
    /// DataTable and default values.
    /// </summary>
    /// <param name="bizObj">
    /// The business object where the new DataRow is to be added.
    /// </param>
    /// <param name="tableName">
    /// The name of the DataTable to contain the new DataRow.
    /// </param>
    /// <param name="defaultValues">
    /// An array of objects containing the default values of the new DataRow.
    /// </param>
    /// <returns>A DataRow of the new DataRow that was added or 
    /// a null if the add did not happen.</returns>
    public virtual DataRow NewRow(mmBusinessObject bizObj, string tableName, object defaultValues)
    {
      DataRow newRow = null;
      DialogResult result = DialogResult.Yes;

      if (tableName == null || tableName == "")
      {
        tableName = bizObj.TableName;
      }


      // Unsaved changes must be saved or discarded before a new row is added; Cancel stops the add
      // and null is returned.
      if (((mmBaseBusinessObject)bizObj).IsChanged() == true)
      {
        result = this.AskSaveChanges((mmBaseBusinessObject)bizObj);
      }

      if (result != DialogResult.Cancel)
      {
        // The wait cursor is reset only on normal return; an exception from the hooks or from
        // NewRow leaves it set.
        System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

        if (this.HookPreNewRow(bizObj, tableName) == true)
        {
          newRow = bizObj.NewRow(tableName, defaultValues);
          if (newRow != null)
          {
            this.HookPostNewRow(bizObj, tableName);

            if (bizObj == PrimaryBizObj)
            {
              this.SetFocus(this.FocusOnNewControl);
            }
          }
        }

        System.Windows.Forms.Cursor.Current = Cursors.Default;
      }

      return newRow;
    }
    /// <summary>
    /// Adds a new DataRow in the specified business object for 
    /// the given DataTable.
    /// </summary>
    /// <param name="bizObj">
    /// The business object where the new DataRow is to be added.
    /// </param>
    /// <param name="tableName">
    /// The name of the DataTable to contain the new DataRow.
    /// </param>
    /// <returns>A DataRow of the new DataRow that was added or 
    /// a null if the add did not happen.</returns>
    public virtual DataRow NewRow(mmBusinessObject bizObj, string tableName)
    {
      return this.NewRow(bizObj, tableName, bizObj.DefaultValues);
    }
    /// <summary>
    /// Adds a new DataRow in the specified business object for the DataTable made
    /// available from the business object.
    /// </summary>
    /// <param name="bizObj">
    /// The business object where the new DataRow is to be added.
    /// </param>
    /// <returns>A DataRow of the new DataRow that was added or 
    /// a null if the add did not happen.</returns>
    public virtual DataRow NewRow(mmBusinessObject bizObj)
    {
      return this.NewRow(bizObj, bizObj.TableName);
    }
    /// <summary>
    /// Adds a new DataRow in the specified business object for the
    /// given DataTable and default values.
    /// </summary>
    /// <param name="bizObj">
    /// The business object where the new DataRow is to be added.
    /// </param>
    /// <param name="defaultValues">
    /// An array of objects containing the default values of the new DataRow.
    /// </param>
    /// <returns>A DataRow of the new DataRow that was added or 
    /// a null if the add did not happen.</returns>
    public virtual DataRow NewRow(mmBusinessObject bizObj, object defaultValues)
    {
      return this.NewRow(bizObj, bizObj.TableName, defaultValues);
    }
    /// <summary>
    /// Adds a new DataRow in the specified business object for thegiven DataView.
    /// </summary>
    /// <param name="bizObj">
    /// The business object where the new DataRow is to be added.
    /// </param>
    /// <param name="dv">A DataView where the new DataRow will be added.</param>
    /// <returns>A DataRow of the new DataRow that was added or 
    /// a null if the add did not happen.</returns>
    public virtual DataRow NewRow(mmBusinessObject bizObj, DataView dv)
    {
      return this.NewRow(bizObj, dv, bizObj.DefaultValues);
    }
    /// <summary>
    /// Adds a new DataRow in the specified business object for the
    /// given DataView and default values.
    /// </summary>
    /// <param name="bizObj">
    /// The business object where the new DataRow is to be added.
    /// </param>
    /// <param name="dv">A DataView where the new DataRow will be added.</param>
    /// <param name="defaultValues">
    /// An array of objects containing the default values of the new DataRow.
    /// </param>
    /// <returns>A DataRow of the new DataRow that was added or 
    /// a null if the add did not happen.</returns>
    public virtual DataRow NewRow(mmBusinessObject bizObj, DataView dv, object defaultValues)
    {
      DataRow newRow = null;
      DialogResult result = DialogResult.Yes;

      if (((mmBaseBusinessObject)bizObj).IsChanged() == true)
      {
        result = this.AskSaveChanges((mmBaseBusinessObject)bizObj);
      }

      if (result != DialogResult.Cancel)
      {
        System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

        if (this.HookPreNewRow(bizObj, dv) == true)
        {
          newRow = bizObj.NewRow(dv, defaultValues);
          if (newRow != null)
          {
            this.HookPostNewRow(bizObj, dv);

            if (bizObj == PrimaryBizObj)
            {
              this.SetFocus(this.FocusOnNewControl);
            }
          }
        }

        System.Windows.Forms.Cursor.Current = Cursors.Default;
      }

      return newRow;
    }
    /// <summary>
    /// Creates a new DataRow in the primary DataTable in the primary DataView.
    /// The primary business object must be a
    /// <see cref="mmBusinessObject">mmBusinessObject</see> type.
    /// </summary>
    public virtual DataRow NewRow()
    {
      DataRow newRow = null;

      mmEntityBusinessObject entityBizObj = PrimaryBizObj as mmEntityBusinessObject;
      mmBusinessObject mmAbstractBizObj;

      // For an entity business object no row is added here, and null is returned.
      if (entityBizObj == null)
      {
        mmAbstractBizObj = PrimaryBizObj as mmBusinessObject;
        if (mmAbstractBizObj != null)
        {
          newRow = this.NewRow(mmAbstractBizObj);
        }
      }

      return newRow;
    }
    /// <summary>
    /// Creates a new DataRow in the primary DataTable in the primary DataView.
    /// The primary business object must be a
    /// <see cref="mmBusinessObject">mmBusinessObject</see> type.
    /// </summary>
    /// <param name="defaultValues">
    /// An array of objects containing the default values of the new DataRow.
    /// </param>
    public virtual DataRow NewRow(object defaultValues)
    {
      DataRow newRow = null;

      mmEntityBusinessObject entityBizObj = PrimaryBizObj as mmEntityBusinessObject;
      mmBusinessObject mmAbstractBizObj;

      if (entityBizObj == null)
      {
        mmAbstractBizObj = PrimaryBizObj as mmBusinessObject;
        if (mmAbstractBizObj != null)
        {
          newRow = this.NewRow(mmAbstractBizObj, defaultValues);
        }
      }

      return newRow;
    }

    /// <summary>Registers a bound control with the BizObj for data 
    /// binding and state management.</summary>
    /// <param name="boundControl">A <see cref="ImmBinding"/> interface which represents a visual control on the current form.</param>
    public override void RegisterBoundControl(ImmBinding boundControl)
    {
      string memberType;

      // This allows for controls to be bound directly to the BizObj's primary
      // DataSet/DataView/DataTable
      if (boundControl.BindingSource != String.Empty && boundControl.BindingSource != null)
      {
        mmBaseBusinessObject rBizObj = this.GetBizObj(boundControl.BindingSource);
        if (rBizObj != null)
        {
          if (rBizObj is mmEntityBusinessObject)
          {
            base.RegisterBoundControl(boundControl);
          }
          else
          {
            mmBusinessObject mmBizObj = rBizObj as mmBusinessObject;
            if (mmBizObj != null)
            {
              if (this.PrimaryBizObj != null && mmBizObj == (mmBusinessObject)this.PrimaryBizObj)
              {
                // The binding source table and view are taken from the first registered simple
                // control or grid on the primary business object and are never replaced afterward.
                if (mmString.Empty(this.PrimaryBindingSourceTable) && mmString.Empty(this.PrimaryBindingSourceView))
                {
                  ImmBindingSimple mmControl = boundControl as ImmBindingSimple;
                  if (mmControl != null)
                  {
                    // The member type output is not used here.
                    mmBindingStrategyBase.GetBindingSource(mmBizObj, mmControl.BindingSourceMember,
                        out this.PrimaryBindingSourceTable, out this.PrimaryBindingSourceView,
                        out memberType);
                  }
                  else
                  {
                    ImmBindingDataGrid dgMmControl = boundControl as ImmBindingDataGrid;
                    if (dgMmControl != null)
                    {
                      mmBindingStrategyBase.GetBindingSource(mmBizObj, dgMmControl.BindingSourceMember,
                          out this.PrimaryBindingSourceTable, out this.PrimaryBindingSourceView,
                          out memberType);
                    }

                  }
                }
              }

              // The handler is added again on every call, so registering the same control twice
              // makes it receive each state change twice.
              mmBizObj.StateChange += new mmBusinessStateChangeDelegate(boundControl.StateChangeHandler);
              this.BindControl(boundControl);
            }
          }
        }
        else
        {
          // A BindingSource that names no business object on this form is handed to the proxy
          // registration.
          this.RegisterBoundControlWithProxy(boundControl);
        }
      }
    }
    /// <summary>Registers a bound control with the BizObj for data 
    /// binding and state management.</summary>
    /// <param name="listControl">A <see cref="ImmBindingList"/> interface which represents a visual control on the current form.</param>
    public override void RegisterBoundValueControl(ImmBindingList listControl)
    {
      // The list control is registered through the base class before its value source is looked
      // at, so entity value sources register it a second time below.
      base.RegisterBoundControl(listControl);

      string memberType;

      // This allows for controls to be bound directly to the BizObj's primary
      // DataSet/DataView/DataTable
      if (listControl.BindingValueSource != String.Empty && listControl.BindingValueSource != null)
      {
        mmBaseBusinessObject rBizObj = this.GetBizObj(listControl.BindingValueSource);
        if (rBizObj != null)
        {
          mmEntityBusinessObject entityObj = rBizObj as mmEntityBusinessObject;
          if (entityObj != null)
          {
            base.RegisterBoundControl(listControl);
          }
          else
          {
            mmBusinessObject mmBizObj = rBizObj as mmBusinessObject;
            if (mmBizObj != null)
            {
              mmBizObj.StateChange += new mmBusinessStateChangeDelegate(listControl.StateChangeHandler);

              if (this.PrimaryBizObj != null && mmBizObj == (mmBusinessObject)this.PrimaryBizObj)
              {
                if (mmString.Empty(this.PrimaryBindingSourceTable) && mmString.Empty(this.PrimaryBindingSourceView))
                {
                  mmBindingStrategyBase.GetBindingSource(mmBizObj, listControl.BindingValueSourceMember,
                      out this.PrimaryBindingSourceTable, out this.PrimaryBindingSourceView,
                      out memberType);
                }
              }
            }
          }
        }
      }

    }

    /// <summary>
    /// This method is called to register all the event objects in the
    /// specified mmBusinessProcess.
    /// </summary>
    /// <param name="eventObject">
    /// The mmBusinessProcess containing all the business objects to
    /// register.
    /// </param>
    public virtual void RegisterEventObj(mmBusinessProcess eventObject)
    {
      mmReferenceCollection pbo = eventObject.GetParticipatingObjects();
      foreach (mmBusinessObject bizObj in pbo)
      {
        this.RegisterBizObj(bizObj);
      }
    }

    /// <summary>
    /// Save all modified DataRows in the specified business object.  
    /// The specified DataView determines the DataRow when the changes need to 
    /// be saved to the store.
    /// </summary>
    /// <param name="bizObj">
    /// The business object containing the changed DataRows to save.
    /// </param>
    /// <param name="dv">
    /// The data view of the current data row where the changes will be saved.
    /// </param>
    /// <remarks>
    /// If the business object returns an Exception, the method attempts to
    /// resolve it.
    /// </remarks>
    public virtual mmSaveDataResult Save(mmBusinessObject bizObj, DataView dv)
    {
      mmSaveDataResult result = mmSaveDataResult.SaveCanceled;

      // Perform Pre Save processing
      if (this.HookPreSave(bizObj, dv) == true)
      {
        this.EndEdit();

        if (bizObj.IsChanged() == true)
        {
          System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

          // The flag blocks any NavigateData call that reaches the form while the currency manager
          // is fetched and its position read.
          this.IgnoreNavigation = true;
          System.Windows.Forms.CurrencyManager cm =
                    (System.Windows.Forms.CurrencyManager)this.BindingContext[dv];
          int position = cm.Position;
          this.IgnoreNavigation = false;

          // The position is passed so the business object can keep the same row current after the
          // save.
          result = bizObj.SaveDataView(dv, position);

          System.Windows.Forms.Cursor.Current = Cursors.Default;
        }
        else
        {
          result = mmSaveDataResult.RulesPassed;
        }
      }

      // Post-save processing runs even when HookPreSave returned false; it sees SaveCanceled
      // and does not call HookPostSave.
      this.PostSaveProcessing(bizObj, dv.Table.TableName, result);

      // The follow-up new row or focus change happens only for the primary business object and
      // only after the rules passed.
      if (result == mmSaveDataResult.RulesPassed && bizObj == PrimaryBizObj)
      {
        if (this.AutoNewOnSave == true)
          this.NewRow(bizObj, dv);
        else
          this.SetFocus(this.FocusOnSaveControl);
      }

      return result;
    }
    /// <summary>
    /// Save all modified DataRows in the specified business object.  
    /// The specified DataTable determines the DataRow when the changes need to 
    /// be saved to the store.
    /// </summary>
    /// <param name="bizObj">
    /// The business object containing the changed DataRows to save.
    /// </param>
    /// <param name="tableName">
    /// The name of the data table of the current data row where the changes 
    /// will be saved.
    /// </param>
    /// <remarks>
    /// If the business object returns an Exception, the method attempts to
    /// resolve it.
    /// </remarks>
    public virtual mmSaveDataResult Save(mmBusinessObject bizObj, string tableName)
    {
      mmSaveDataResult result = mmSaveDataResult.SaveCanceled;
      int position;

      if (tableName == null || tableName == "")
      {
        tableName = bizObj.TableName;
      }

      // Perform Pre Save processing
      if (this.HookPreSave(bizObj, tableName) == true)
      {
        this.EndEdit();

        if (bizObj.IsChanged() == true)
        {
          System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
          this.Validate();
          position = this.BindingContext[bizObj.GetCurrentDataSet(), tableName].Position;
          result = bizObj.SaveDataSet(tableName, position);
          System.Windows.Forms.Cursor.Current = Cursors.Default;
        }
        else
        {
          result = mmSaveDataResult.RulesPassed;
        }
      }

      this.PostSaveProcessing(bizObj, tableName, result);

      if (result == mmSaveDataResult.RulesPassed && bizObj == PrimaryBizObj)
      {
        if (this.AutoNewOnSave == true)
          this.NewRow(bizObj, tableName);
        else
          this.SetFocus(this.FocusOnSaveControl);
      }

      return result;
    }
    /// <summary>
    /// Save all modified DataRows in the specified business object.  The
    /// Tablename of the business object determines which DataTable will be
    /// checked and saved to the data store.
    /// </summary>
    /// <param name="bizObj">
    /// The business object containing the changed DataRows to save.
    /// </param>
    /// <remarks>
    /// If the business object returns an Exception, the method attempts to
    /// resolve it.
    /// </remarks>
    public virtual mmSaveDataResult Save(mmBusinessObject bizObj)
    {
      mmSaveDataResult result;

      // Business objects other than the primary one, and a primary one whose binding source table
      // was never found, are saved by table name.
      if (bizObj != this.PrimaryBizObj || mmString.Empty(this.PrimaryBindingSourceTable))
      {
        result = this.Save(bizObj, bizObj.TableName);
      }
      else
      {
        // When the primary controls were bound through a named view, the save goes through that
        // view so the position matches what the user sees; if the DataSet is not an mmDataSet the
        // view cannot be looked up and the table is used instead.
        if (!mmString.Empty(this.PrimaryBindingSourceView))
        {
          DataSet currentDataSet = bizObj.GetCurrentDataSet();
          mmDataSet ds = currentDataSet as mmDataSet;
          if (ds != null)
          {
            DataView dv = ds.GetDataView(this.PrimaryBindingSourceView, this.PrimaryBindingSourceTable);
            result = this.Save(bizObj, dv);
          }
          else
          {
            result = this.Save(bizObj, bizObj.TableName);
          }
        }
        else
        {
          result = this.Save(bizObj, this.PrimaryBindingSourceTable);
        }
      }

      return result;
    }
    /// <summary>
    /// Commits all modified DataRows in the primary DataTable of the primary
    /// business object to the data store. The primary business object must be
    /// a mmBusinessObject type. This includes strong typed DataSets.
    /// </summary>
    /// <remarks>
    /// If the business object returns an Exception, the method attempts to
    /// resolve it.
    /// </remarks>
    public virtual mmSaveDataResult Save()
    {
      mmSaveDataResult result = mmSaveDataResult.SaveCanceled;

      if (this.PrimaryBizObj != null)
      {
        mmEntityBusinessObject entityBizObj = this.PrimaryBizObj as mmEntityBusinessObject;
        mmBusinessObject mmAbstractBizObj;

        if (entityBizObj != null)
        {
          result = base.Save(entityBizObj);
        }
        else
        {
          mmAbstractBizObj = this.PrimaryBizObj as mmBusinessObject;
          if (mmAbstractBizObj != null)
          {
            result = this.Save(mmAbstractBizObj);
          }
        }
      }

      return result;
    }
    /// <summary>
    /// Called after a save was performed to do further processing by the
    /// business object to ensure data integrity was maintained.
    /// </summary>
    /// <param name="bizObj">
    /// The business object that attempted to save the data.
    /// </param>
    /// <param name="result">
    /// The result of the save operation.
    /// </param>
    /// <remarks>
    /// If the business object returns an Exception, the method attempts to
    /// resolve it.
    /// </remarks>
    protected virtual void PostSaveProcessing(mmBusinessObject bizObj, string tableName, mmSaveDataResult result)
    {
      switch (result)
      {
        case mmSaveDataResult.RulesBroken:
        case mmSaveDataResult.RuleWarnings:
          this.DisplayBrokenRules(bizObj.GetBusinessRuleObject());
          break;
        case mmSaveDataResult.Exception:
          DialogResult exceptionResult;

          // Only a concurrency conflict offers to resolve and retry; any other exception is just
          // shown.
          if (((mmBaseBusinessObject)bizObj).Exception is DBConcurrencyException)
          {
            exceptionResult = this.DisplayConcurrencyException(bizObj.ConcurrencyExceptionMsg);
            if (exceptionResult == DialogResult.Yes)
            {
              bizObj.ResolveConcurrency();
              // And re-save automatically
              this.Save(bizObj, tableName);
            }
          }
          else
          {
            this.DisplayException(((mmBaseBusinessObject)bizObj).Exception);
          }
          break;
        case mmSaveDataResult.SaveCanceled:
          break;
        // HookPostSave runs for every other result, such as RulesPassed, never for cancelled
        // saves, broken rules or exceptions.
        default:
          this.HookPostSave(bizObj);
          break;
      }
    }

    /// <summary>
    /// This method selects or creates the error provider for the DataSet,
    /// DataTable or DataView of the specified error and stores it.
    /// </summary>
    public virtual void SetErrorProvider(mmErrorProviderArgs arg)
    {
      bool createNewEP = false;
      int index;
      ErrorProvider ep;

      // Each DataSet gets one new error provider the first time it is seen; later errors from a
      // known DataSet reuse a provider from ErrorProviderList.
      if (arg.ErrorDataSet != this.CurrentErrorDataSet)
      {
        if (!this.ErrorDataSetList.Contains(arg.ErrorDataSet))
        {
          this.ErrorDataSetList.Add(arg.ErrorDataSet);
          createNewEP = true;
        }

        this.CurrentErrorDataSet = arg.ErrorDataSet;
      }

      if (createNewEP == false)
      {
        if (arg.DataView == null)
        {
          // When the current provider does not match, the list is searched; if none matches,
          // a new provider is created below.
          if (this.CurrentErrorProvider.DataSource != this.CurrentErrorDataSet
                || this.CurrentErrorProvider.DataMember != arg.TableName)
          {
            this.CurrentErrorProvider = null;

            // The loop keeps going after a match, so the last matching provider in the list wins.
            for (index = 0; index < this.ErrorProviderList.Count; index++)
            {
              ep = (ErrorProvider)this.ErrorProviderList[index];
              if (ep.DataSource == this.CurrentErrorDataSet && ep.DataMember == arg.TableName)
              {
                this.CurrentErrorProvider = ep;
              }
            }
          }
        }
        else
        {
          if (this.CurrentErrorProvider.DataSource != arg.DataView)
          {
            this.CurrentErrorProvider = null;

            for (index = 0; index < this.ErrorProviderList.Count; index++)
            {
              ep = (ErrorProvider)this.ErrorProviderList[index];
              if (ep.DataSource == arg.DataView)
              {
                this.CurrentErrorProvider = ep;
              }
            }
          }
        }
        // With no provider left for the table or view, one is created below.
        if (this.CurrentErrorProvider == null)
        {
          createNewEP = true;
        }
      }

      if (createNewEP == true)
      {
        if (arg.DataView == null)
        {
          this.CurrentErrorProvider = this.CreateErrorProvider();
          this.ErrorProviderList.Add(this.CurrentErrorProvider);
          this.CurrentErrorProvider.DataSource = this.CurrentErrorDataSet;
          this.CurrentErrorProvider.DataMember = arg.TableName;
        }
        else
        {
          this.CurrentErrorProvider = this.CreateErrorProvider();
          this.ErrorProviderList.Add(this.CurrentErrorProvider);
          this.CurrentErrorProvider.DataSource = this.CurrentErrorDataSet;
          // The DataSet assignment above is replaced at once, so a view-based provider ends up
          // bound to the DataView only.
          this.CurrentErrorProvider.DataSource = arg.DataView;
        }
      }
    }
    /// <summary>
    /// Sets the enabled state of the form's navigation toolbar buttons
    /// based upon the position and the number of items in the dataset.
    /// </summary>
    /// <param name="ds">The DataSet containing the DataTable.</param>
    /// <param name="tableName">The name of the DataTable.</param>
    public virtual void SetNavButtonsEnabled(DataSet ds, string tableName)
    {
      if (this.NavToolBar != null)
      {
        if (ds == null)
        {
          this.NavToolBar.SetNavButtonsEnabled(false);
        }
        else
        {
          // Position and row count let the toolbar turn the first, previous, next and last buttons
          // on or off; for example, position 0 of 5 rows means the user is on the first of five
          // records.
          this.NavToolBar.SetNavButtonsEnabled(
              this.BindingContext[ds, tableName].Position,
              ds.Tables[tableName].Rows.Count);
        }
      }
    }
    /// <summary>
    /// Sets the enabled state of the form's navigation toolbar buttons
    /// based upon the position and the number of items in the DataView.
    /// </summary>
    /// <param name="dv">The DataView being navigated.</param>
    public virtual void SetNavButtonsEnabled(DataView dv)
    {
      if (this.NavToolBar != null)
      {
        if (dv == null)
        {
          this.NavToolBar.SetNavButtonsEnabled(false);
        }
        else
        {
          this.NavToolBar.SetNavButtonsEnabled(
              this.BindingContext[dv].Position,
              dv.Count);
        }
      }
    }
    /// <summary>
    /// Shows the navigation tool bar by creating it and adding it as a control,
    /// after which it sets the default properties to work on this form.
    /// </summary>
    protected virtual void ShowNavToolBar()
    {
      // The toolbar is created only once and shown again on later calls.
      if (this.NavToolBar == null)
      {
        // Create the tool bar if necessary
        this.CreateNavToolBar();
        // Add the tool bar as a control to the form
        base.Controls.AddRange(new Control[] { this.NavToolBar });
      }
      else
      {
        this.NavToolBar.ShowToolBar();
      }
    }

    /// <summary>
    /// Removes the bound control as an event handler from the business object.  
    /// This method requires the BindingSource to be populated with the business 
    /// object name.
    /// </summary>
    /// <param name="boundControl">The control to be unregistered.</param>
    public override void UnregisterBoundControl(ImmBinding boundControl)
    {
      // This allows for controls to be bound directly to the BizObj's primary
      // DataSet/DataView/DataTable
      if (boundControl.BindingSource != String.Empty && boundControl.BindingSource != null)
      {
        mmBaseBusinessObject rBizObj = this.GetBizObj(boundControl.BindingSource);
        if (rBizObj != null)
        {
          mmBusinessObject mmBizObj = rBizObj as mmBusinessObject;
          if (mmBizObj != null)
          {
            // A new delegate built from the same handler removes the subscription, because
            // delegates compare equal by their target and method.
            mmBizObj.StateChange -= new mmBusinessStateChangeDelegate(boundControl.StateChangeHandler);
          }
        }
      }
    }

    /// <summary>
    /// This method checks for any pending edits that are not committed. It calls
    /// a method that allows these changes to be committed, cancelled, or allow
    /// escape to leave the form without committing changes.
    /// </summary>
    protected override void mmBaseForm_Closing(object sender, CancelEventArgs e)
    {

      // Runs only while the application is running; otherwise the close goes ahead with no save
      // prompt and no base closing logic.
      if (mmApp.IsRunning)
      {
        bool cancelClose = false;
        DialogResult result = DialogResult.None;

        // Do any final UI stuff here
        this.EndEdit();

        // A shutdown that was already cancelled by another form skips the prompt, so the user is
        // not asked again for each open form.
        if (mmApp.IsRunning == true && mmApp.State != mmApplicationState.ShutdownCanceled)
        {
          if (mmApp.State != mmApplicationState.ShutdownForced)
          {
            if (this.IsChanged() == true)
            {
              result = this.AskSaveChanges();
              if (result == DialogResult.Cancel)
              {
                cancelClose = true;
              }
            }
            // HookPreClosing receives the dialog result, or DialogResult.None when nothing was
            // changed, and returning false keeps the form open.
            if (cancelClose == false)
            {
              if (this.HookPreClosing(result) == true)
              {
                base.mmBaseForm_Closing(sender, e);
              }
              else
              {
                cancelClose = true;
              }
            }
          }
        }

        // Cancel the shutdown
        if (cancelClose == true || mmApp.State == mmApplicationState.ShutdownForced)
        {
          // During final shutdown the close is always cancelled here, even when nothing changed
          // and the user was never asked.
          e.Cancel = true;
          // Interrupt the shutdown
          if (mmApp.State == mmApplicationState.Shutdown)
          {
            mmApp.State = mmApplicationState.ShutdownCanceled;
          }
        }
      }
    }

    /// <summary>
    /// Hook method called before a cancel. A developer can override and add 
    /// additional tasks that must be performed prior to the cancel.
    /// </summary>
    /// <param name="bizObj">Business object where the cancel will occur.</param>
    /// <param name="tableName">Name of the table in the business object 
    /// where cancel will occur.</param>
    protected virtual bool HookPreCancel(mmBusinessObject bizObj, string tableName)
    {
      return true;
    }
    /// <summary>
    /// Hook method called before a cancel. A developer can override and add 
    /// additional tasks that must be performed prior to the cancel.
    /// </summary>
    /// <param name="bizObj">Business object where the cancel will occur.</param>
    /// <param name="dv">DataView where cancel will occur.</param>
    protected virtual bool HookPreCancel(mmBusinessObject bizObj, DataView dv)
    {
      return true;
    }
    /// <summary>
    /// Hook method called after a cancel. A developer can override and add 
    /// additional tasks that must be performed after the cancel.
    /// </summary>
    /// <param name="bizObj">Business object where the cancel will occur.</param>
    /// <param name="tableName">Name of the table in the business object 
    /// where cancel will occur.</param>
    protected virtual void HookPostCancel(mmBusinessObject bizObj, string tableName)
    {
      return;
    }
    /// <summary>
    /// Hook method called after a cancel. A developer can override and add 
    /// additional tasks that must be performed after the cancel.
    /// </summary>
    /// <param name="bizObj">Business object where the cancel will occur.</param>
    /// <param name="dv">DataView where cancel will occur.</param>
    protected virtual void HookPostCancel(mmBusinessObject bizObj, DataView dv)
    {
      return;
    }
    /// <summary>
    /// Hook method called before a delete. A developer can override and add
    /// additional tasks that must be performed prior to the deletion.
    /// </summary>
    /// <param name="drView">Reference to the <see cref="DataRowView" /> 
    /// where the delete will occur.</param>
    protected virtual bool HookPreDelete(DataRowView drView)
    {
      return true;
    }
    /// <summary>
    /// Hook method called after a delete. A developer can override and add
    /// additional tasks that must be performed after the successful deletion.
    /// </summary>
    /// <param name="bizObj">Business object where the delete occurred.</param>
    /// <param name="tableName">Name of the table in the business object where
    /// the deletion occurred.</param>
    protected virtual void HookPostDelete(mmBusinessObject bizObj, string tableName)
    {
      return;
    }
    /// <summary>
    /// Hook method called before a new row is added. A developer can override 
    /// and add additional tasks that must be performed prior to the addition.
    /// </summary>
    /// <param name="bizObj"> Business object where the add will occur.</param>
    /// <param name="tableName">Name of the table in the business object where
    /// the addition will occur.</param>
    protected virtual bool HookPreNewRow(mmBusinessObject bizObj, string tableName)
    {
      return true;
    }
    /// <summary>
    /// Hook method called before a new row is added. A developer can override 
    /// and add additional tasks that must be performed prior to the addition.
    /// </summary>
    /// <param name="bizObj"> Business object where the add will occur.</param>
    /// <param name="dv">DataView where the addition will occur.</param>
    protected virtual bool HookPreNewRow(mmBusinessObject bizObj, DataView dv)
    {
      return true;
    }
    /// <summary>
    /// Hook method called after a new row is added. A developer can override 
    /// and add additional tasks that must be performed after the addition.
    /// </summary>
    /// <param name="bizObj">Business object where the add occurred.</param>
    /// <param name="tableName">Name of the table in the business object where
    /// the addition occurred.</param>
    protected virtual void HookPostNewRow(mmBusinessObject bizObj, string tableName)
    {
      return;
    }
    /// <summary>
    /// Hook method called after a new row is added. A developer can override 
    /// and add additional tasks that must be performed after the addition.
    /// </summary>
    /// <param name="bizObj">Business object where the add occurred.</param>
    /// <param name="dv">DataView where the addition occurred.</param>
    protected virtual void HookPostNewRow(mmBusinessObject bizObj, DataView dv)
    {
      return;
    }
    /// <summary>
    /// Hook method called before a save. A developer can override 
    /// and add additional tasks that must be performed prior to the save.
    /// </summary>
    /// <param name="bizObj">Business object where the save will occur.</param>
    /// <param name="tableName">Name of the table in the business object where
    /// the save will occur.</param>
    protected virtual bool HookPreSave(mmBusinessObject bizObj, string tableName)
    {
      return true;
    }
    /// <summary>
    /// Hook method called before a save. A developer can override 
    /// and add additional tasks that must be performed prior to the save.
    /// </summary>
    /// <param name="bizObj">Business object where the save will occur.</param>
    /// <param name="dv">DataView where the save will occur.</param>
    protected virtual bool HookPreSave(mmBusinessObject bizObj, DataView dv)
    {
      return true;
    }
    /// <summary>
    /// Hook method called after a save. A developer can override and add 
    /// additional tasks that must be performed after the save.
    /// </summary>
    /// <param name="bizObj">Business object where the save occurred.</param>
    protected virtual void HookPostSave(mmBusinessObject bizObj)
    {
      return;
    }

    /// <summary>
    /// Clean up any resources being used.
    ///	</summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (this.components != null)
        {
          this.components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    protected virtual void mmBusinessForm_Load(object sender, System.EventArgs e)
    {
      // At design time the application is not running, so no toolbar is created.
      if (mmApp.IsRunning == true)
      {
        // Create the form's tool bar
        this.InitializeNavToolBar();
      }
    }
  }
}
