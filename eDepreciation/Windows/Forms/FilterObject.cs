using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ALVERO.Briravel.Windows.Forms
{
	/// <summary>
	/// One condition of a filter: connector, field, operator and value(s). ConditionNum selects
	/// which numbered FilterDetail columns it binds to, as LinkNum does for FilterLinkObject. The
	/// form it sits on is its IdstFilterObjectHost, which picks values and shows operator help.
	/// </summary>
	public class FilterObject : System.Windows.Forms.UserControl
	{
		public MiraLix.MM.Main.Windows.Forms.mmComboBox cboConnector;
		private MiraLix.MM.Main.Windows.Forms.mmComboBox cboField;
		private MiraLix.MM.Main.Windows.Forms.mmComboBox cboOperator;
		private MiraLix.MM.Main.Windows.Forms.mmTextBox txtValue;
		private MiraLix.MM.Main.Windows.Forms.mmButton btnValues;
		private int _conditionNum = 0;
		private bool _firstFilter = false;

		[Description("condition number"),
			DefaultValue(0)]
		public int ConditionNum
		{
			get
			{
				return _conditionNum;
			}
			// Setting the number rebinds every control at once, so assign it only after the bound
			// sources exist.
			set
			{
				_conditionNum = value;
				SetValues();
			}
		}

		/// <summary>
		/// Set on the conditions of the filter itself: its first condition follows nothing, so
		/// that one shows no connector.
		/// </summary>
		[Description("conditions of the first filter"),
			DefaultValue(false)]
		public bool FirstFilter
		{
			get
			{
				return _firstFilter;
			}
			set
			{
				_firstFilter = value;
				SetConnector();
			}
		}

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The container disposes this control along with itself.
		/// </summary>
		public FilterObject(IContainer container)
		{
			container.Add(this);
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.cboConnector = new MiraLix.MM.Main.Windows.Forms.mmComboBox();
			this.cboField = new MiraLix.MM.Main.Windows.Forms.mmComboBox();
			this.cboOperator = new MiraLix.MM.Main.Windows.Forms.mmComboBox();
			this.txtValue = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
			this.btnValues = new MiraLix.MM.Main.Windows.Forms.mmButton();
			this.SuspendLayout();
			// 
			// cboConnector
			// 
			this.cboConnector.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboConnector.Location = new System.Drawing.Point(0, 0);
			this.cboConnector.Name = "cboConnector";
			this.cboConnector.Size = new System.Drawing.Size(70, 21);
			this.cboConnector.TabIndex = 0;
			// 
			// cboField
			// 
			this.cboField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboField.Location = new System.Drawing.Point(77, 0);
			this.cboField.Name = "cboField";
			this.cboField.Size = new System.Drawing.Size(155, 21);
			this.cboField.TabIndex = 1;
			// 
			// cboOperator
			// 
			this.cboOperator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboOperator.Location = new System.Drawing.Point(239, 0);
			this.cboOperator.Name = "cboOperator";
			this.cboOperator.Size = new System.Drawing.Size(150, 21);
			this.cboOperator.TabIndex = 2;
			this.cboOperator.SelectedIndexChanged += new System.EventHandler(this.cboOperator_SelectedIndexChanged);
			// 
			// txtValue
			// 
			this.txtValue.Location = new System.Drawing.Point(397, 0);
			this.txtValue.Name = "txtValue";
			this.txtValue.Size = new System.Drawing.Size(210, 20);
			this.txtValue.TabIndex = 3;
			// 
			// btnValues
			// 
			this.btnValues.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnValues.Location = new System.Drawing.Point(612, 0);
			this.btnValues.Name = "btnValues";
			this.btnValues.Size = new System.Drawing.Size(22, 21);
			this.btnValues.TabIndex = 4;
			this.btnValues.TabStop = false;
			this.btnValues.Text = "...";
			this.btnValues.Click += new System.EventHandler(this.btnValues_Click);
			// 
			// FilterObject
			// 
			this.Controls.Add(this.btnValues);
			this.Controls.Add(this.txtValue);
			this.Controls.Add(this.cboOperator);
			this.Controls.Add(this.cboField);
			this.Controls.Add(this.cboConnector);
			this.Name = "FilterObject";
			this.Size = new System.Drawing.Size(640, 24);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// With ConditionNum 2 the connector lists "Cond2.mvalue" and writes "cConn2", the field
		/// lists "Field2" of mfields and writes its fieldname to "cField2", the operator lists
		/// "Oper2.mvalue" and writes "cOper2", and the value box edits "cValue2".
		/// </summary>
		public void SetValues()
		{
			string condNum = _conditionNum.ToString();
			BindList(cboConnector, "mlist", "Cond" + condNum + ".mvalue", "Cond" + condNum + ".mvalue", "cConn" + condNum);
			BindList(cboField, "mfields", "Field" + condNum + ".fieldlabel", "Field" + condNum + ".fieldname", "cField" + condNum);
			BindList(cboOperator, "mlist", "Oper" + condNum + ".mvalue", "Oper" + condNum + ".mvalue", "cOper" + condNum);
			txtValue.BindingSource = "FilterDetail";
			txtValue.BindingSourceMember = "cValue" + condNum;
			SetConnector();
			// Every condition starts disabled, and all but the first are also hidden, until
			// SetControls runs.
			this.Enabled = false;
			if (!(this.ConditionNum == 1))
				this.Visible = false;
		}

		/// <summary>
		/// The combo lists displayMember of source and writes its valueMember to the FilterDetail
		/// column.
		/// </summary>
		private static void BindList(MiraLix.MM.Main.Windows.Forms.mmComboBox combo, string source, string displayMember, string valueMember, string column)
		{
			combo.BindingSource = source;
			combo.BindingSourceDisplayMember = displayMember;
			combo.BindingSourceValueMember = valueMember;
			combo.BindingValueSource = "FilterDetail";
			combo.BindingValueSourceMember = column;
		}

		private void SetConnector()
		{
			bool bConnector = !(this._firstFilter && this._conditionNum == 1);
			cboConnector.Enabled = bConnector;
			cboConnector.Visible = bConnector;
		}

		/// <summary>
		/// Shows the conditions already in use plus one spare: with conditionCount 2, conditions 1
		/// to 3 are shown and enabled, and later ones are hidden. The connector is set again,
		/// since the form's security setup shows every combo when the form loads.
		/// </summary>
		public void SetControls(int conditionCount)
		{
			bool bShow = this.ConditionNum <= conditionCount + 1;
			this.Enabled = bShow;
			this.Visible = bShow;
			SetConnector();
		}

		private void cboOperator_SelectedIndexChanged(object sender, EventArgs e)
		{
			IdstFilterObjectHost host = this.FindForm() as IdstFilterObjectHost;
			if (host != null)
			{
				host.ShowHelpText(cboOperator.Text.Trim());
			}
		}

		/// <summary>
		/// Lets the host pick values of the chosen field from its master list; "is one of" and "is
		/// between" allow several. The choice replaces the value and is written to the row at once,
		/// since the value box never had the focus to validate it. A cancelled pick changes nothing.
		/// </summary>
		private void btnValues_Click(object sender, EventArgs e)
		{
			IdstFilterObjectHost host = this.FindForm() as IdstFilterObjectHost;
			if (host != null && cboField.SelectedIndex >= 0)
			{
				string sOper = cboOperator.Text.Trim();
				string sList = host.GetValues(cboField.SelectedIndex, this.ConditionNum, sOper == "is one of" || sOper == "is between");
				if (sList != null && sList.Length > 0)
				{
					txtValue.Text = sList;
					Binding oBinding = txtValue.DataBindings["Text"];
					if (oBinding != null)
					{
						oBinding.WriteValue();
					}
				}
			}
		}
	}
}
