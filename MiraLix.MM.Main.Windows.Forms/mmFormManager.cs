using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using MiraLix.MM.Main;
using MiraLix.MM.Main.Business;

namespace MiraLix.MM.Main.Windows.Forms
{
	/// <summary>
	/// Keeps the list of open managed forms, passes application-wide state changes (security setup,
	/// localization, closing) to them, and finds the form that hosts a control.
	/// </summary>
	public class mmFormManager : CollectionBase
	{
		#region Fields
		private mmMainAppForm _mainAppForm = null;
		private Form _lastInstantiatedForm = null;
		private mmLocalizeForm _localizeForm = null;
		#endregion

		#region Properties
		/// <summary>
		/// The open localize setup form, or null when none is shown.
		/// </summary>
		public virtual mmLocalizeForm LocalizeForm
		{
			get { return _localizeForm; }
			set { _localizeForm = value; }
		}
		#endregion

		#region Form list
		/// <summary>
		/// Called from the form constructor before its controls are created, so the form also
		/// becomes the last instantiated form that those controls register with.
		/// </summary>
		public virtual void Add(mmBaseForm form)
		{
			if (!List.Contains(form))
			{
				List.Add(form);
			}
			SetLastInstantiatedForm(form);
		}

		public virtual void Remove(mmBaseForm form)
		{
			if (List.Contains(form))
			{
				List.Remove(form);
			}
			if (_lastInstantiatedForm == form)
			{
				_lastInstantiatedForm = null;
			}
		}

		/// <summary>
		/// The main window is not managed like other forms, but it is kept in the list so it is
		/// localized and put into security setup mode with them. Like Add, it makes the main window
		/// the form that its controls, created next, register with.
		/// </summary>
		public virtual void RegisterForm(mmMainAppForm form)
		{
			_mainAppForm = form;
			if (!List.Contains(form))
			{
				List.Add(form);
			}
			SetLastInstantiatedForm(form);
		}

		public virtual void RegisterMainAppWindowForm(mmMainAppForm form)
		{
			if (_mainAppForm != form || !List.Contains(form))
			{
				RegisterForm(form);
			}
		}

		public virtual Form GetLastInstantiatedForm()
		{
			return _lastInstantiatedForm;
		}

		public virtual void SetLastInstantiatedForm(Form form)
		{
			_lastInstantiatedForm = form;
		}

		/// <summary>
		/// Closes every managed form except the main window.
		/// </summary>
		public virtual void CloseAllForms()
		{
			RaiseFormStateEvent(mmFormState.Closing, null, false);
		}
		#endregion

		#region Events
		public virtual void RaiseSecuritySetupEvent(bool flag)
		{
			RaiseFormStateEvent(mmFormState.SecuritySetup, flag, true);
		}

		public virtual void RaiseLocalizeEvent(object languagePK)
		{
			RaiseFormStateEvent(mmFormState.Localize, languagePK, true);
		}

		/// <summary>
		/// Passes the state to each form's FormStateChangeHandler. A form removes itself from the
		/// list while closing, so a copy of the list is walked.
		/// </summary>
		protected virtual void RaiseFormStateEvent(mmFormState state, object stateValue, bool includeMainForm)
		{
			mmFormStateChangeEventArgs e = new mmFormStateChangeEventArgs(state, stateValue);
			mmBaseForm[] forms = new mmBaseForm[List.Count];
			List.CopyTo(forms, 0);
			foreach (mmBaseForm form in forms)
			{
				if (includeMainForm || form != _mainAppForm)
				{
					form.FormStateChangeHandler(this, e);
				}
			}
		}

		/// <summary>
		/// Refreshes the open localize setup form with the text of the form that was just activated.
		/// </summary>
		public virtual void LocalizeSetup(mmBaseForm form)
		{
			if (LocalizeForm != null && form != LocalizeForm)
			{
				LocalizeForm.SetTargetForm(form);
			}
		}
		#endregion

		#region Showing forms
		/// <summary>
		/// Opens the form as an MDI child when the owner is an MDI container. The localize setup form
		/// floats over the owner instead, so the form it collects text from stays the active child.
		/// </summary>
		public virtual void Show(Form form, Form owner)
		{
			if (form is mmLocalizeForm)
			{
				LocalizeForm = (mmLocalizeForm)form;
				form.Show(owner);
			}
			else if (owner != null && owner.IsMdiContainer)
			{
				form.MdiParent = owner;
				form.Show();
			}
			else
			{
				form.Show(owner);
			}
		}

		public virtual DialogResult ShowDialog(Form form)
		{
			return form.ShowDialog();
		}
		#endregion

		#region Finding the parent form
		/// <summary>
		/// Returns the form that hosts the component: a control, tool strip item, menu or menu item.
		/// A component that is not on a form yet (for example while the form's InitializeComponent
		/// runs) gets the last instantiated form.
		/// </summary>
		public virtual Form GetParentForm(object component)
		{
			Control control = GetHostControl(component);
			while (control != null && !(control is Form))
			{
				control = control.Parent != null ? control.Parent : GetOwnerControl(control);
			}
			if (control == null)
			{
				return _lastInstantiatedForm;
			}
			return (Form)control;
		}

		public virtual mmBusinessBaseForm GetParentBusinessForm(object component)
		{
			return GetParentForm(component) as mmBusinessBaseForm;
		}

		/// <summary>
		/// Returns the business object named by the grid's BindingSource on the grid's form.
		/// </summary>
		public virtual mmBaseBusinessObject GetControlBizObj(mmDataGrid dataGrid)
		{
			mmBusinessBaseForm form = GetParentBusinessForm(dataGrid);
			if (form == null)
			{
				return null;
			}
			return form.GetBizObj(dataGrid.BindingSource);
		}

		protected virtual Control GetHostControl(object component)
		{
			ToolStripItem item = component as ToolStripItem;
			if (item != null)
			{
				return item.Owner;
			}
			MenuItem menuItem = component as MenuItem;
			if (menuItem != null)
			{
				component = (object)menuItem.GetMainMenu() ?? menuItem.GetContextMenu();
			}
			MainMenu mainMenu = component as MainMenu;
			if (mainMenu != null)
			{
				return mainMenu.GetForm();
			}
			ContextMenu contextMenu = component as ContextMenu;
			if (contextMenu != null)
			{
				return contextMenu.SourceControl;
			}
			return component as Control;
		}

		/// <summary>
		/// A drop-down has no parent: it belongs to the item that opened it, or, for a context menu,
		/// to the control it was shown for.
		/// </summary>
		protected virtual Control GetOwnerControl(Control control)
		{
			ToolStripDropDown dropDown = control as ToolStripDropDown;
			if (dropDown != null)
			{
				if (dropDown.OwnerItem != null)
				{
					return dropDown.OwnerItem.Owner;
				}
				ContextMenuStrip contextMenuStrip = dropDown as ContextMenuStrip;
				if (contextMenuStrip != null)
				{
					return contextMenuStrip.SourceControl;
				}
			}
			return null;
		}
		#endregion
	}
}
