using System;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;

using MiraLix.MM.Main;
using MiraLix.MM.Main.Business;
using MiraLix.MM.Main.Collections;
using MiraLix.MM.Main.Exceptions;

namespace MiraLix.MM.Main.Windows.Forms
	{
	/// <summary>
	/// Base form for forms that work with business objects.
	/// </summary>
	public class mmBusinessBaseForm : ILBaseForm, ImmBusinessForm
		{
		#region Properties and Fields
		private bool _addDescToFormTitle				= false;
		private bool _autoNewOnSave						= true;
		private bool _autoNewOnDelete						= true;
		private bool _displayErrorProvider				= true;
		private bool _displayErrorDialog					= true;

		private mmNavigationToolBars _displayNavigationToolBar
															= mmNavigationToolBars.NoToolBar;

		private ImmBinding _navControl					= null;
		private ErrorProvider _currentErrorProvider	= null;
		private mmNavigationToolStrip _navToolBar			= null;
		private mmBaseBusinessObject _primaryBizObj		= null;

		#region DesignModeVisibleProperties
			[Category("Behavior"),
			Browsable(true),
			Description("Specifies if a description of the currently selected data row  is displayed in the form title"),
			DefaultValue(false)]
			public bool AddDescToFormTitle
				{
				get {return _addDescToFormTitle;}
				set {_addDescToFormTitle = value;}
				}

			[Category("Behavior"),
			Description("Specifies if a new primary business object should be created when a primary business object has been deleted"),
			DefaultValue(true)]
			public bool AutoNewOnSave
				{
				get {return _autoNewOnSave;}
				set {_autoNewOnSave = value;}
				}

			[Category("Behavior"),
			Description("Specifies if a new primary business object should be created when a primary business object's changes have been saved"),
			DefaultValue(true)]
			public bool AutoNewOnDelete
				{
				get {return _autoNewOnDelete;}
				set {_autoNewOnDelete = value;}
				}

			[Category("Behavior"),
			Description("Specifies if an error provider is used to display broken rules and/or warnings"),
			Browsable(true),
			DefaultValue(true)]
			public bool DisplayErrorProvider
				{
				get {return _displayErrorProvider;}
				set {_displayErrorProvider = value;}
				}

			[Category("Behavior"),
			Description("Specifies if an error dialog is displayed when encountering broken rules and/or warnings"),
			Browsable(true),
			DefaultValue(true)]
			public bool DisplayErrorDialog
				{
				get {return _displayErrorDialog;}
				set {_displayErrorDialog = value;}
				}

			[Category("Misc"),
			Description("Specifies where the Navigation toolbar should be displayed (if at all) when this form is active."),
			Browsable(true),
			DefaultValue(mmNavigationToolBars.NoToolBar)]
			public virtual mmNavigationToolBars DisplayNavigationToolbar
				{
				get {return _displayNavigationToolBar;}
				set {_displayNavigationToolBar = value;}
				}
		#endregion

		#region PlumbingProperties
		
			protected ErrorProvider oErrorProvider;
			protected Control focusGetControl, focusCancelControl, focusDeleteControl, focusNewControl, focusSaveControl;

			[Category("Behavior"),
			Description("Specifies the control to receive focus after retrieving a new primary business object")]
			public Control FocusOnGetControl
				{
				get {return focusGetControl;}
				set {focusGetControl = value;}
				}

			[Category("Behavior"),
			Description("Specifies the control to receive focus after running the Cancel method on the primary business object")]
			public Control FocusOnCancelControl
				{
				get {return focusCancelControl;}
				set {focusCancelControl = value;}
				}

			[Category("Behavior"),
			Description("Specifies the control to receive focus after running the Delete methods on the primary business object")]
			public Control FocusOnDeleteControl
				{
				get {return focusDeleteControl;}
				set {focusDeleteControl = value;}
				}

			[Category("Behavior"),
			Description("Specifies the control to receive focus after running the NewBusinessObject or NewRow methods on the primary business object")]
			public Control FocusOnNewControl
				{
				get {return focusNewControl;}
				set {focusNewControl = value;}
				}

			[Category("Behavior"),
			Description("Specifies the control to receive focus after running the Save methods on the primary business object")]
			public Control FocusOnSaveControl
				{
				get {return focusSaveControl;}
				set {focusSaveControl = value;}
				}

			[Browsable(false)]
			public ImmBinding NavControl
				{
				get {return _navControl;}
				set
					{
					// Unhooks BindDataHandler from the previous control before the swap, so a
					// replaced control stops calling back into this form and assigning the same
					// control twice leaves one subscription, not two.
					if (_navControl != null)
						{
						_navControl.BindData -= new mmBindDataDelegate(BindDataHandler);
						}
					_navControl = value;
					if (_navControl != null)
						{
						_navControl.BindData += new mmBindDataDelegate(BindDataHandler);
						}
					}
				}

			/*
				Note that this means that forms can have different navigation toolbars
				(although each form manages the assignment of its own NavToolBar field)
			*/
			[Browsable(false)]
			public virtual mmNavigationToolStrip NavToolBar
				{
				get {return _navToolBar;}
				set {_navToolBar = value;}
				}
			/// <summary>
			/// The principle business object of this form.
			/// </summary>
			[Browsable(false)]
			public mmBaseBusinessObject PrimaryBizObj
				{
				get {return _primaryBizObj;}
				set {_primaryBizObj = value;}
				}


			public ErrorProvider CurrentErrorProvider
				{
				get {return _currentErrorProvider;}
				set
					{
					// The factory-made provider is overwritten by value on the next line, so after
					// the first assignment the property holds exactly what was passed, including
					// null.
					if (_currentErrorProvider == null)
						{
						_currentErrorProvider = this.CreateErrorProvider();
						}
	
					_currentErrorProvider = value;
					}
				}

			protected mmReferenceCollection	RefBizObj	= new mmReferenceCollection();

			public mmNameObjectCollection BusinessStateChangeProxies = new mmNameObjectCollection();

			protected System.Collections.ArrayList ErrorProviderList = new System.Collections.ArrayList(); 
			protected System.Collections.ArrayList ErrorBizObjList = new System.Collections.ArrayList(); 

			protected mmBaseBusinessObject CurrentErrorBizObj = null;
			
		#endregion PlumbingProperties

		#endregion

		public mmBusinessBaseForm()
			{
			InitializeComponent();
			}

		#region Helpers
			/// <summary>
			/// Return a reference to a business object identified by its class name.
			/// </summary>
			public virtual mmBaseBusinessObject GetBizObj(string businessObjectClass)
				{
				mmBaseBusinessObject bizObj 	= null;
				// Null or empty class names return null without touching the reference collection.
				if (businessObjectClass != String.Empty && businessObjectClass != null)
					{
					// Fetch any copy of the business object in this reference
					bizObj = (mmBaseBusinessObject) this.RefBizObj.Get(businessObjectClass);
					// If that failed, fetch a more generic copy of the business object
					// for primary keys, etc.

					if (bizObj == null)
						{
						// Falls back to a base-class match when no object of the exact class is
						// registered.
						bizObj = (mmBaseBusinessObject) this.RefBizObj.GetBase(businessObjectClass);
						}
					}
				return bizObj;
				}
				public virtual mmBaseBusinessObject GetBizObj(System.Type bizObjType)
					{
					// Unlike the string overload, there is no fallback to a base-class match here.
					return (mmBaseBusinessObject) this.RefBizObj.Get(bizObjType);
					}


			public virtual mmBusinessProxy GetBusinessObjectProxy(mmBaseBusinessObject bizObj)
				{
				
				// GetType().ToString() returns the full type name including namespace;
				// the simple name after the last dot is used as the key.
				string key = bizObj.GetType().ToString();
				
				// Proxies are keyed by simple class name, so two business object classes with the
				// same name in different namespaces share one proxy. A type name with no dot gives
				// LastIndexOf of -1, and Substring(0) returns the whole name.
				return (mmBusinessProxy) this.BusinessStateChangeProxies.Get(key.Substring(key.LastIndexOf(".") + 1));
				}


		#endregion

		#region Event Handling
			/// <summary>
			/// This property fixes an issue with controlled nav requests between forms.
			/// The problem is that NavigateData() accesses an event that may not have
			/// control over the data currently being bound.  There should really
			/// be an event for RefreshData (or NavigateData() itself could display the newly
			/// bound data).  The code below gives control over the navigation data request to
			/// the control requesting change.  Kind of sloppy but is effective.
			/// </summary>
			public virtual void BindDataHandler(ImmBinding control, mmBindDataEventArgs e)
				{
				// The requesting control refreshes its own view against this form's
				// BindingContext, so it decides what data is shown rather than leaving it to a
				// form-wide navigation.
				control.NavigateData(this.BindingContext, e.BizObj, mmNavigate.Refresh);
				}
		#endregion Event Handling

		#region Cool Protected Stuff

			/// <summary>
			/// Used to set the primary business object/
			/// </summary>
			public virtual mmBaseBusinessObject RegisterPrimaryBizObj(mmBaseBusinessObject businessObject)
				{
				// Registering first lets any existing proxy for this type pick up the object
				// before it becomes primary.
				RegisterBizObj(businessObject);
				PrimaryBizObj = businessObject;
				return businessObject;
				}

			/// <summary>
			/// Add a reference to a new or existing object to the object refereneces collection.
			/// </summary>
			public virtual mmBaseBusinessObject RegisterBizObj(mmBaseBusinessObject businessObject)
				{
				if (businessObject != null)
					{
					// Only one object per concrete type is kept: an existing registration of the
					// same type is removed first, so re-registering replaces rather than
					// duplicates.
					object bo = RefBizObj.Get(businessObject.GetType());
					if (bo != null)
						{
						RefBizObj.Remove(bo);
						}

					RefBizObj.Add(businessObject);

					// Proxies are created lazily by RegisterBoundControlWithProxy, so objects
					// registered before any control has bound skip this step and are picked up
					// later through GetBizObj.
					if (BusinessStateChangeProxies.HasKeys())
						{
						mmBusinessProxy proxy = this.GetBusinessObjectProxy(businessObject);
						// check for proxy to have a value
						if (proxy != null)
							{
							proxy.BusinessObject = businessObject;
							}
						}
					}
				return businessObject;
				}

			/// <summary>
			/// Registers a bound control with its business proxy
			/// </summary>
			protected virtual void RegisterBoundControlWithProxy(ImmBinding boundControl)
				{
				string key	= boundControl.BindingSource;
				mmBusinessProxy proxy = (mmBusinessProxy) this.BusinessStateChangeProxies.Get(boundControl.BindingSource);

				// The first control bound to a given BindingSource creates the proxy, subscribes
				// it to persistence state changes and looks up its business object; later controls
				// with the same source reuse it.
				if (proxy == null)
					{
					proxy = (mmBusinessProxy) this.BusinessStateChangeProxies.Add(boundControl.BindingSource, new mmBusinessProxy(this));

					if (mmAppDesktop.PersistenceManager != null)
						{
						mmAppDesktop.PersistenceManager.StateChange += new mmProxyStateChangeDelegate(proxy.StateChangeHandler);
						}
					// May be null if no object of that class is registered yet; RegisterBizObj
					// fills it in once a matching object is registered.
					proxy.BusinessObject = this.GetBizObj(boundControl.BindingSource);
					}

				// With no business object to bind to, a security-aware control is disabled rather
				// than left editable with nothing behind it.
				if (proxy.BusinessObject != null)
					BindControl(proxy.BusinessObject, boundControl);
				else if (boundControl is ImmUISecurity)
					{
					ImmUISecurity uis = (ImmUISecurity) boundControl;
					mmBindingStrategyBase.SetEnabled(uis, false);
					}

				// Registered even when unbound so the proxy can reach the control once its
				// business object arrives.
				proxy.RegisterBoundControl(boundControl);
				}
			/// <summary>
			/// Unregisters a bound control from its business proxy
			/// </summary>
			protected virtual void UnregisterBoundControlWithProxy(ImmBinding boundControl)
				{
				string key	= boundControl.BindingSource;
				mmBusinessProxy proxy = (mmBusinessProxy) this.BusinessStateChangeProxies.Get(boundControl.BindingSource);

				if (proxy != null)
					{
					proxy.UnregisterBoundControl(boundControl);
					}
				}

			#region Delegates
				/// <summary>
				/// Send a message to the current object indicating that a cancel is required.
				/// 
				/// If you put your cancel logic in the current mmBaseBusinessObject subclass, use the
				/// following delegate to tell the object to run its cancel logic. This
				/// should really be done in the CancelButton.Click event.  (The Hook methods
				/// require the declaration of extra event handlers for each control that you
				/// do not want to implement.  Implementing what should otherwise be a simple 
				/// event seems overly complicated with mmHook...().)
				/// 
				/// </summary>
				protected virtual bool HookPreCancel(mmBaseBusinessObject bizObj)
					{
					return true;
					}
				/// <summary>
				/// Send a message to the current object indicating that a successful cancel has happened
				/// so that the object can now run its cancel post successful logic. this
				/// should really be done in the CancelButton.Click event.  (The Hook methods
				/// require the declaration of extra event handlers for each control that you
				/// do not want to implement.  Implementing what should otherwise be a simple 
				/// event seems overly complicated with mmHook...().)
				/// </summary>
				protected virtual void HookPostCancel(mmBaseBusinessObject bizObj)
					{
					}
				/// <summary>
				/// Send a message to the current object indicating that a save is required.
				/// 
				/// If you put your save logic in the current mmBaseBusinessObject subclass, use the
				/// following delegate to tell the object to run its save logic. This
				/// should really be done in the SaveButton.Click event.  (The Hook methods
				/// require the declaration of extra event handlers for each control that you
				/// do not want to implement.  Implementing what should otherwise be a simple 
				/// event seems overly complicated with mmHook...().)
				/// 
				/// </summary>
				protected virtual bool HookPreSave(mmBaseBusinessObject bizObj)
					{
					return true;
					}
				/// <summary>
				/// Send a message to the current object indicating that a successful save has happened
				/// so that the object can now run its save post successful logic. this
				/// should really be done in the SaveButton.Click event.  (The Hook methods
				/// require the declaration of extra event handlers for each control that you
				/// do not want to implement.  Implementing what should otherwise be a simple 
				/// event seems overly complicated with mmHook...().)
				/// </summary>
				protected virtual void HookPostSave(mmBaseBusinessObject bizObj)
					{
					}


			
				#region Dialogs
					/// <summary>
					/// Ask the user for a response as to whether the current object's changes should be saved.
					/// </summary>
					public virtual DialogResult AskSaveChanges(mmBaseBusinessObject bizObj)
						{
						// The default answer is Cancel without showing a dialog; subclasses that
						// want a prompt must override this.
						DialogResult result = DialogResult.Cancel;

						return result;
						}

					/// <summary>
					/// Ask the user for a response as to whether the form's primary object changes should be saved.
					/// </summary>
					public virtual DialogResult AskSaveChanges()
						{
						// Passes PrimaryBizObj even when it is null; overrides must allow for
						// that.
						return AskSaveChanges(this.PrimaryBizObj);
						}
				#endregion
			#endregion
		#endregion

		#region Public Methods
			/// <summary>
			/// These explicit interface events forward straight to the form's own events, so
			/// handlers added through the interface fire on the ordinary form events.
			/// </summary>
			event EventHandler ImmBusinessForm.Activated
				{
				add		{this.Activated += value;}
				remove	{this.Activated -= value;}
				}
			event EventHandler ImmBusinessForm.Deactivate
				{
				add		{this.Deactivate += value;}
				remove	{this.Deactivate -= value;}
				}
			event CancelEventHandler ImmBusinessForm.Closing
				{
				add		{this.Closing += value;}
				remove	{this.Closing -= value;}
				}

			public virtual void AddFormTitleDescription(string description)
				{
				// An empty description still calls AppendText with an empty string, so the title
				// is refreshed without a " - " separator.
				if (MiraLix.MM.Main.mmString.Empty(description))
					{
					this.AppendText("");
					}
				else
					{
						this.AppendText(" - " + description);
					}
				}
		

			public override void LocalizeText(object languagePK)
				{
				base.LocalizeText (languagePK);
				// Refreshes the current position without raising navigation events after the text
				// is relocalized.
				NavigateData(mmNavigate.Refresh, false);
				}
			public override void OnLocalize(object languagePK)
				{
				base.OnLocalize (languagePK);
				// Rebinding happens after the base localization so controls show the new
				// language's values.
				BindAllControls();
				}

			#region Boss Decision Methods(will need class/file specific implementation)
				public virtual bool Delete()			{return false;}
				// Bind list handling
				public virtual void RegisterBoundValueControl(ImmBindingList listControl)
					{
					// A null or empty BindingValueSource is skipped, and only objects of type
					// mmBusinessObject raise StateChange, so others are ignored.
					if (listControl.BindingValueSource != String.Empty && listControl.BindingValueSource != null)
						{
						mmBaseBusinessObject bizObj = this.GetBizObj(listControl.BindingValueSource);
						if (bizObj != null && bizObj is mmBusinessObject)
							{
							mmBusinessObject current = (mmBusinessObject) bizObj;
							// Each call adds another handler, so registering the same list control
							// twice makes it receive each state change twice.
							current.StateChange += new mmBusinessStateChangeDelegate(listControl.StateChangeHandler);
							}
						}
					}
			#endregion
			#region Virtual Methods
				public virtual void EndEdit()			{}
			

				/// <summary>
				/// Abort the current object.  Also known as undo edit.  The default
				/// implementation does nothing.
				/// </summary>
				public virtual void Cancel(mmBaseBusinessObject businessObject)
					{
					}

				/// <summary>
				/// This is the virtual Cancel() implementation that is called by the default.
				/// CancelButton.Click event.  To override the default implementation,
				/// do not override this method or its overloaded cousins, but rather
				/// in the overriding class, 1) add a new Cancel() method with an
				/// overloaded signature and your new behavior, and 2) add an new
				/// button click event with the same signature.
				/// </summary>
				public virtual void Cancel()
					{
					// Cancel with no argument always targets PrimaryBizObj, which may be null.
					this.Cancel(this.PrimaryBizObj);
					}

				/// <summary>
				/// Register a binary control with its respective object reference.  This method should
				/// be overriden and team specific business rules added.
				/// </summary>
				public virtual void RegisterBoundControl(ImmBinding boundControl)
					{
					}

				/// <summary>
				/// Remove a binary control refererence from its respective object reference.  This method should
				/// be overriden and team specific business rules added
				/// </summary>
				public virtual void UnregisterBoundControl(ImmBinding boundControl)
					{
					}

				/// <summary>
				/// Bind a business object to a control.  The overriding method should contain team specific
				/// business rules.
				/// </summary>
				public virtual void BindControl(mmBaseBusinessObject bizObj, ImmBinding control)
					{
					}

				/// <summary>
				/// Bind all controls.  The overriding method should contain team specific
				/// business rules.
				/// </summary>
				public virtual void BindAllControls()
					{
					// Every registered reference must be an mmBusinessObject; the foreach cast
					// throws InvalidCastException on any other mmBaseBusinessObject.
					foreach (mmBusinessObject bizObj in this.RefBizObj)
						{
						// Raising Navigate on each object makes its bound controls redisplay
						// current values.
						bizObj.CallStateChange(mmBusinessState.Navigated);
						}
					}

			#endregion
			public virtual void NavigateData(mmNavigate navPosition)
				{
				// The one-argument overload always raises events.
				this.NavigateData(navPosition, true);
				}


			public virtual void NavigateData(mmNavigate navPosition, bool raiseEvents)
				{
				}

			#region Create Methods
				/// <summary>
				/// Create a new error provider and bind it to this container control.
				/// </summary>
				public virtual ErrorProvider CreateErrorProvider()
					{
					// The cast assumes the application factory is an mmFactoryDesktop; any other
					// factory throws InvalidCastException here.
					mmFactoryDesktop factory = (mmFactoryDesktop) mmAppBase.Factory;
					ErrorProvider ep = factory.CreateErrorProvider();
					// Setting ContainerControl ties the provider's icons to this form.
					ep.ContainerControl = this;
					return ep;
					}

			#endregion
		#endregion

		#region IBoundable Members

		public virtual System.Windows.Forms.DialogResult DisplayDeleteDialog()
			{
			return mmAppDesktop.MessageBox.Show("Are you sure you want to delete this record?",
				null, 
				MessageBoxButtons.YesNo,
				MessageBoxIcon.Question,
				CurrentLanguage);
			}

		#endregion

		#region Protected methods
			protected virtual DialogResult DisplayConcurrencyException(mmConcurrencyExceptionMessage exMsg)
				{
				return mmAppDesktop.MessageBox.Show(exMsg.CompleteMessage,
					"Data Entry Error", 
					MessageBoxButtons.YesNoCancel,
					MessageBoxIcon.Warning,
					CurrentLanguage);
				}
			/// <summary>
			/// Open a message box displaying an 'Are you sure you want
			/// to save changes?' message.
			/// </summary>
			public virtual DialogResult DisplaySaveChangesDialog()
				{
				return mmAppDesktop.MessageBox.Show("Do you want to save changes?",
					null, 
					MessageBoxButtons.YesNoCancel,
					MessageBoxIcon.Question,
					CurrentLanguage); 
				}
			/// <summary>
			/// Open a message box that says the the requested data could
			/// not be found.
			/// </summary>
			public virtual void DisplayDataNotFoundDialog()
				{
				mmAppDesktop.MessageBox.Show("The requested data could not be found",
					null, 
					MessageBoxButtons.OK, 
					MessageBoxIcon.Information,
					CurrentLanguage);
				}
			protected virtual void DisplayErrorProviderRules(mmRuleManagerBase ruleManager)
				{
				// Is there anything to report to the user
				if (ruleManager.BrokenRuleCount > 0 || ruleManager.WarningCount > 0)
					{
					if (ruleManager.BrokenRuleCount > 0)
						{
						DisplayErrorProviderBrokenRuleDialog();
						}
					else
						{
						DisplayErrorProviderWarningsDialog();
						}
					}
				}
			protected virtual void DisplayErrorProviderWarningsDialog()
				{
				mmAppDesktop.MessageBox.Show(
					"Data saved successfully. See the warning icons for additional information.",
					"Data Entry Error", 
					MessageBoxButtons.OK,
					MessageBoxIcon.Warning,
					CurrentLanguage);
				}
			protected virtual void DisplayErrorProviderBrokenRuleDialog()
				{
				mmAppDesktop.MessageBox.Show(
					"Unable to save the current data. See the error icons for details.",
					"Data Entry Error", 
					MessageBoxButtons.OK,
					MessageBoxIcon.Information,
					CurrentLanguage);
				}
			protected virtual void DisplayException(Exception e)
				{
				mmAppDesktop.MessageBox.Show(e.Message,
					"Application Error", 
					MessageBoxButtons.OK,
					MessageBoxIcon.Stop,
					CurrentLanguage);
				}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;


		private void InitializeComponent()
			{
			// 
			// mmBusinessBaseForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(292, 266);
			this.Name = "mmBusinessBaseForm";
			this.Text = "mmBusinessBaseForm";

			this.Activated += new System.EventHandler(this.mmBusinessBaseForm_Activated);
			}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
			{
			// Only managed components are released when disposing; the finalizer path leaves them
			// alone.
			if( disposing )
				{
				if(components != null)
					{
					components.Dispose();
					}
				if (mmAppDesktop.PersistenceManager != null)
					{
					foreach (mmBusinessProxy proxy in BusinessStateChangeProxies.GetAllKeyValues())
						{
						mmAppDesktop.PersistenceManager.StateChange -= new mmProxyStateChangeDelegate(proxy.StateChangeHandler);
						}
					}
				}
			base.Dispose( disposing );
			}
		#endregion
		protected virtual void mmBusinessBaseForm_Activated(object sender, System.EventArgs e)
			{
			// The shared toolbar on the main form is hidden when this form wants no toolbar or one
			// on the active form, so another form's navigation does not stay visible over this
			// one.
			if (mmAppDesktop.IsRunning 
			&& mmAppDesktop.MainForm != null 
			&& (this.DisplayNavigationToolbar 
				== mmNavigationToolBars.NoToolBar
				|| this.DisplayNavigationToolbar 
				== mmNavigationToolBars.ToolBarOnActiveForm))
				{
				// The main form may have no toolbar at all, in which case there is nothing to
				// hide.
				if (mmAppDesktop.MainForm.NavToolBar != null)
					{
					mmAppDesktop.MainForm.HideNavToolBar();
					}
				}

			}
		}
	}
