/*
 * Lets the user move data rows between an available list and a selected list, each bound to a
 * DataTable, directly or through a DataView. The buttons call MoveItems, which copies the chosen
 * rows into the other list's table and removes them from their own, so GetSelectedTable always
 * reflects the current choice. Setting ParentBusinessObject at run time subscribes to that
 * business object's StateChange. ParentStateChangeHandler turns its states into the RefreshLists,
 * Delete and Save events that the form handles. The binding and security properties hold no state
 * of their own and forward to the two lists.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MiraLix.MM.Main;
using MiraLix.MM.Main.Business;

namespace MiraLix.MM.Main.Windows.Forms
{
	/// <summary>
	/// Two bound lists, available and selected, with buttons that move items between them. The
	/// control follows the parent business object: when its current row changes the lists are to
	/// be refreshed (RefreshLists), and its deletes and saves are passed on (Delete, Save) so the
	/// form can update the link table from GetSelectedTable.
	/// </summary>
	public class mmMoverControl : UserControl
	{
		#region DataMembers
		protected mmListBox lstAvailable;
		protected mmListBox lstSelected;
		protected mmLabel lblAvailable;
		protected mmLabel lblSelected;
		protected mmButton btnSelect;
		protected mmButton btnSelectAll;
		protected mmButton btnDeselect;
		protected mmButton btnDeselectAll;

		/// <summary>
		/// Class name of the parent business object; the setter resolves it through the parent
		/// business form.
		/// </summary>
		private string _parentBusinessObject;
		/// <summary>
		/// Security ID shared by both lists, Guid.Empty until set.
		/// </summary>
		private Guid _controlID = Guid.Empty;
		private System.ComponentModel.Container components = null;
		#endregion

		#region Events
		/// <summary>
		/// Each event gets the parent business object and its state change arguments unchanged.
		/// RefreshLists is raised after navigation, retrieval or cancel with a non-null key, Delete
		/// while deleting and Save after saving.
		/// </summary>
		public event mmBusinessStateChangeDelegate RefreshLists;
		public event mmBusinessStateChangeDelegate Delete;
		public event mmBusinessStateChangeDelegate Save;
		#endregion

		public mmMoverControl()
		{
			InitializeComponent();
		}

		#region Properties
		/// <summary>
		/// Class name of the parent business object on the form. At run time the control follows its
		/// state changes from the moment the name is set.
		/// </summary>
		[Category("Data"), DefaultValue(""), Description("The name of the parent business object class.")]
		public virtual string ParentBusinessObject
		{
			get { return _parentBusinessObject; }
			set
			{
				_parentBusinessObject = value;
				// The subscription is made only at run time, and only when a parent business form
				// is found and the name resolves to an mmBusinessObject; otherwise only the name
				// is stored.
				if (mmAppBase.IsRunning)
				{
					mmBusinessBaseForm form = mmAppDesktop.FormMgr.GetParentBusinessForm(this);
					mmBusinessObject bizObj = form == null ? null : form.GetBizObj(value) as mmBusinessObject;
					if (bizObj != null)
					{
						bizObj.StateChange += new mmBusinessStateChangeDelegate(ParentStateChangeHandler);
					}
				}
			}
		}

		/// <summary>
		/// The security ID of both lists.
		/// </summary>
		[Category("Security"), DefaultValue(null), Description("Unique security control ID.")]
		public virtual Guid ControlID
		{
			get { return _controlID; }
			set
			{
				// The value goes to both lists, so security treats them as one control. The lists
				// exist because the constructor runs InitializeComponent first.
				_controlID = value;
				lstAvailable.ControlID = value;
				lstSelected.ControlID = value;
			}
		}

		[Category("Data"), DefaultValue("")]
		public virtual string AvailableListBindingSource
		{
			// The available-list binding properties below pass straight through to lstAvailable,
			// and the selected-list ones to lstSelected.
			get { return lstAvailable.BindingSource; }
			set { lstAvailable.BindingSource = value; }
		}

		[Category("Data"), DefaultValue("")]
		public virtual string AvailableListBindingSourceDisplayMember
		{
			get { return lstAvailable.BindingSourceDisplayMember; }
			set { lstAvailable.BindingSourceDisplayMember = value; }
		}

		[Category("Data"), DefaultValue("")]
		public virtual string AvailableListBindingSourceValueMember
		{
			get { return lstAvailable.BindingSourceValueMember; }
			set { lstAvailable.BindingSourceValueMember = value; }
		}

		[Category("Data"), DefaultValue("")]
		public virtual string AvailableListBindingValueSource
		{
			get { return lstAvailable.BindingValueSource; }
			set { lstAvailable.BindingValueSource = value; }
		}

		[Category("Data"), DefaultValue("")]
		public virtual string AvailableListBindingValueSourceMember
		{
			get { return lstAvailable.BindingValueSourceMember; }
			set { lstAvailable.BindingValueSourceMember = value; }
		}

		[Category("Data"), DefaultValue("")]
		public virtual string SelectedListBindingSource
		{
			get { return lstSelected.BindingSource; }
			set { lstSelected.BindingSource = value; }
		}

		[Category("Data"), DefaultValue("")]
		public virtual string SelectedListBindingSourceDisplayMember
		{
			get { return lstSelected.BindingSourceDisplayMember; }
			set { lstSelected.BindingSourceDisplayMember = value; }
		}

		[Category("Data"), DefaultValue("")]
		public virtual string SelectedListBindingSourceValueMember
		{
			get { return lstSelected.BindingSourceValueMember; }
			set { lstSelected.BindingSourceValueMember = value; }
		}

		[Category("Data"), DefaultValue("")]
		public virtual string SelectedListBindingValueSource
		{
			get { return lstSelected.BindingValueSource; }
			set { lstSelected.BindingValueSource = value; }
		}

		[Category("Data"), DefaultValue("")]
		public virtual string SelectedListBindingValueSourceMember
		{
			get { return lstSelected.BindingValueSourceMember; }
			set { lstSelected.BindingValueSourceMember = value; }
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// The table behind the selected list, holding the selected items.
		/// </summary>
		public virtual DataTable GetSelectedTable()
		{
			// Null when the selected list is not bound to a DataTable or a DataView.
			return GetTable(lstSelected);
		}
		#endregion

		#region Protected Methods
		protected virtual DataTable GetTable(ListBox list)
		{
			// A DataView source yields its underlying Table; a DataTable source is returned as is;
			// any other source or none gives null.
			DataView dv = list.DataSource as DataView;
			return dv != null ? dv.Table : list.DataSource as DataTable;
		}

		/// <summary>
		/// Moves the rows of the chosen items (all items when all is true) to the table of the other
		/// list.
		/// </summary>
		protected virtual void MoveItems(ListBox fromList, ListBox toList, bool all)
		{
			DataTable fromTable = GetTable(fromList);
			DataTable toTable = GetTable(toList);
			// If either list has no table behind it, nothing moves.
			if (fromTable == null || toTable == null)
				return;

			// Every item is cast to DataRowView below, so the lists must be bound to table data.
			System.Collections.IList items = all ? (System.Collections.IList)fromList.Items : fromList.SelectedItems;
			// The rows are collected first because removing a row from fromTable changes the Items
			// and SelectedItems collections. For example, with items 1 and 3 selected, removing
			// row 1 first would shift the second selection to another position.
			DataRow[] rows = new DataRow[items.Count];
			for (int i = 0; i < items.Count; i++)
			{
				rows[i] = ((DataRowView)items[i]).Row;
			}
			foreach (DataRow row in rows)
			{
				// ImportRow copies the values and row state into the target table. Rows.Remove
				// then drops the row from the source table entirely. Moving 2 of 5 available rows
				// leaves 3 available and adds 2 to the selected table.
				toTable.ImportRow(row);
				fromTable.Rows.Remove(row);
			}
		}

		/// <summary>
		/// Raises RefreshLists when the parent moves to another row or reloads, Delete while it
		/// deletes a row and Save after it saved.
		/// </summary>
		protected virtual void ParentStateChangeHandler(mmBaseBusinessObject bizObj, mmBusinessStateChangeEventArgs e)
		{
			// The event is read into a local once, so the null check and the call see the same
			// delegate.
			mmBusinessStateChangeDelegate handler = null;
			switch (e.State)
			{
				case mmBusinessState.Navigated:
				case mmBusinessState.Retrieved:
				case mmBusinessState.Canceled:
					// A null primary key raises nothing, so the lists are left as they are.
					if (e.PrimaryKeyValue != null)
						handler = RefreshLists;
					break;
				case mmBusinessState.Deleting:
					handler = Delete;
					break;
				case mmBusinessState.Saved:
					handler = Save;
					break;
			}
			// Any other state leaves handler null and raises no event.
			if (handler != null)
			{
				handler(bizObj, e);
			}
		}
		#endregion

		#region UI Infrastructure
		/// <summary>
		/// The components container is disposed only on an explicit Dispose, and the base class
		/// disposes the child controls.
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

		/// <summary>
		/// The available list sits at the left, anchored left, and the selected list at the right,
		/// anchored right. The four buttons sit between them. Both lists allow extended multiple
		/// selection, so the single-arrow buttons can move several rows at once.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblAvailable = new mmLabel();
			this.lblSelected = new mmLabel();
			this.lstAvailable = new mmListBox();
			this.lstSelected = new mmListBox();
			this.btnSelect = new mmButton();
			this.btnSelectAll = new mmButton();
			this.btnDeselect = new mmButton();
			this.btnDeselectAll = new mmButton();
			this.SuspendLayout();
			// 
			// lblAvailable
			// 
			this.lblAvailable.Location = new System.Drawing.Point(0, 0);
			this.lblAvailable.Name = "lblAvailable";
			this.lblAvailable.Size = new System.Drawing.Size(180, 16);
			this.lblAvailable.TabIndex = 0;
			this.lblAvailable.Text = "Available:";
			// 
			// lstAvailable
			// 
			this.lstAvailable.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
			this.lstAvailable.Location = new System.Drawing.Point(0, 20);
			this.lstAvailable.Name = "lstAvailable";
			this.lstAvailable.SelectionMode = SelectionMode.MultiExtended;
			this.lstAvailable.Size = new System.Drawing.Size(180, 196);
			this.lstAvailable.TabIndex = 1;
			// 
			// btnSelect
			// 
			this.btnSelect.Location = new System.Drawing.Point(198, 40);
			this.btnSelect.Name = "btnSelect";
			this.btnSelect.Size = new System.Drawing.Size(60, 23);
			this.btnSelect.TabIndex = 2;
			this.btnSelect.Text = ">";
			this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
			// 
			// btnSelectAll
			// 
			this.btnSelectAll.Location = new System.Drawing.Point(198, 72);
			this.btnSelectAll.Name = "btnSelectAll";
			this.btnSelectAll.Size = new System.Drawing.Size(60, 23);
			this.btnSelectAll.TabIndex = 3;
			this.btnSelectAll.Text = ">>";
			this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
			// 
			// btnDeselect
			// 
			this.btnDeselect.Location = new System.Drawing.Point(198, 120);
			this.btnDeselect.Name = "btnDeselect";
			this.btnDeselect.Size = new System.Drawing.Size(60, 23);
			this.btnDeselect.TabIndex = 4;
			this.btnDeselect.Text = "<";
			this.btnDeselect.Click += new System.EventHandler(this.btnDeselect_Click);
			// 
			// btnDeselectAll
			// 
			this.btnDeselectAll.Location = new System.Drawing.Point(198, 152);
			this.btnDeselectAll.Name = "btnDeselectAll";
			this.btnDeselectAll.Size = new System.Drawing.Size(60, 23);
			this.btnDeselectAll.TabIndex = 5;
			this.btnDeselectAll.Text = "<<";
			this.btnDeselectAll.Click += new System.EventHandler(this.btnDeselectAll_Click);
			// 
			// lblSelected
			// 
			this.lblSelected.Location = new System.Drawing.Point(276, 0);
			this.lblSelected.Name = "lblSelected";
			this.lblSelected.Size = new System.Drawing.Size(180, 16);
			this.lblSelected.TabIndex = 6;
			this.lblSelected.Text = "Selected:";
			// 
			// lstSelected
			// 
			this.lstSelected.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
			this.lstSelected.Location = new System.Drawing.Point(276, 20);
			this.lstSelected.Name = "lstSelected";
			this.lstSelected.SelectionMode = SelectionMode.MultiExtended;
			this.lstSelected.Size = new System.Drawing.Size(180, 196);
			this.lstSelected.TabIndex = 7;
			// 
			// mmMoverControl
			// 
			this.Controls.Add(this.lblAvailable);
			this.Controls.Add(this.lstAvailable);
			this.Controls.Add(this.btnSelect);
			this.Controls.Add(this.btnSelectAll);
			this.Controls.Add(this.btnDeselect);
			this.Controls.Add(this.btnDeselectAll);
			this.Controls.Add(this.lblSelected);
			this.Controls.Add(this.lstSelected);
			this.Name = "mmMoverControl";
			this.Size = new System.Drawing.Size(456, 216);
			this.ResumeLayout(false);
		}
		#endregion

		#region Event Handlers
		/// <summary>
		/// "&gt;" and "&gt;&gt;" move the chosen or all available rows to the selected list; "&lt;"
		/// and "&lt;&lt;" move them back.
		/// </summary>
		protected virtual void btnSelect_Click(object sender, EventArgs e)
		{
			MoveItems(lstAvailable, lstSelected, false);
		}

		protected virtual void btnSelectAll_Click(object sender, EventArgs e)
		{
			MoveItems(lstAvailable, lstSelected, true);
		}

		protected virtual void btnDeselect_Click(object sender, EventArgs e)
		{
			MoveItems(lstSelected, lstAvailable, false);
		}

		protected virtual void btnDeselectAll_Click(object sender, EventArgs e)
		{
			MoveItems(lstSelected, lstAvailable, true);
		}
		#endregion
	}
}
