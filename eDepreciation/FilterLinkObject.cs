/*
 * Provides one row of a filter builder: a narrow connector combo box beside a wide header combo
 * box. Both are bound by name to data sources whose member names carry the row's link number.
 * Setting LinkNum rebinds both combos and resets the row to disabled, and to hidden unless it is
 * link 1. SetControls must then be called to decide visibility from how many links are in use.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace ALVERO.Briravel
{
	public class FilterLinkObject : System.Windows.Forms.UserControl
	{
		public MiraLix.MM.Main.Windows.Forms.mmComboBox cboHeader;
		public MiraLix.MM.Main.Windows.Forms.mmComboBox cboConnector;
		/// <summary>
		/// Until LinkNum is set, SetValues has not run and the combos carry no bindings at all.
		/// </summary>
		private int _linkNum=0;
		[Description("link number"),
			DefaultValue(0)]
		public int LinkNum
		{
			get
			{
				return _linkNum;
			}
			set
			{
				_linkNum= value;
				// Every assignment, even of the same value, rebinds and resets Enabled and
				// Visible, so SetControls has to run again afterwards.
				SetValues();
			}
		}
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FilterLinkObject()
		{
			// This call is required by the Windows.Forms Designer.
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
			this.cboHeader = new MiraLix.MM.Main.Windows.Forms.mmComboBox();
			this.cboConnector = new MiraLix.MM.Main.Windows.Forms.mmComboBox();
			this.SuspendLayout();
			// 
			// cboHeader
			// 
			this.cboHeader.AutoDisabledList = false;
			this.cboHeader.AutoDisabledValue = false;
			this.cboHeader.BindingSource = null;
			this.cboHeader.BindingSourceDisplayMember = null;
			this.cboHeader.BindingSourceValueMember = null;
			this.cboHeader.BindingValueSource = null;
			this.cboHeader.BindingValueSourceMember = null;
			this.cboHeader.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.cboHeader.Location = new System.Drawing.Point(56, 0);
			this.cboHeader.Name = "cboHeader";
			this.cboHeader.Size = new System.Drawing.Size(400, 21);
			this.cboHeader.TabIndex = 3;
			// 
			// cboConnector
			// 
			this.cboConnector.AutoDisabledList = false;
			this.cboConnector.AutoDisabledValue = false;
			this.cboConnector.BindingSource = null;
			this.cboConnector.BindingSourceDisplayMember = null;
			this.cboConnector.BindingSourceValueMember = null;
			this.cboConnector.BindingValueSource = null;
			this.cboConnector.BindingValueSourceMember = null;
			this.cboConnector.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.cboConnector.Location = new System.Drawing.Point(0, 0);
			this.cboConnector.Name = "cboConnector";
			this.cboConnector.Size = new System.Drawing.Size(50, 21);
			this.cboConnector.TabIndex = 2;
			// 
			// FilterLinkObject
			// 
			this.Controls.Add(this.cboHeader);
			this.Controls.Add(this.cboConnector);
			this.Name = "FilterLinkObject";
			this.Size = new System.Drawing.Size(578, 24);
			this.ResumeLayout(false);

		}
		#endregion
		//This function gives appropriate values to the combo boxes
		public void SetValues()
		{			
			// With link number 2 the connector lists "Conn2.mvalue" and stores into "Link2". The
			// header shows "Head2.HeaderName", takes its value from "Head2.FilterHeaderNum" and
			// stores it into "HeaderNum2".
			string linkNum=_linkNum.ToString();
			cboConnector.BindingSource="mlist";
			cboConnector.BindingSourceDisplayMember="Conn"+linkNum+".mvalue";
			cboConnector.BindingSourceValueMember="Conn"+linkNum+".mvalue";
			cboConnector.BindingValueSource="FilterLink";
			cboConnector.BindingValueSourceMember="Link"+linkNum;
			cboHeader.BindingSource="FilterHeader";
			cboHeader.BindingSourceDisplayMember="Head"+linkNum+".HeaderName";
			cboHeader.BindingSourceValueMember="Head"+linkNum+".FilterHeaderNum";
			cboHeader.BindingValueSource="FilterLink";
			cboHeader.BindingValueSourceMember="HeaderNum"+linkNum;
			this.Enabled=false;
			// Link 1 stays visible but disabled; any other link stays hidden until SetControls
			// shows it.
			if(!(this.LinkNum==1))
				this.Visible=false;

		}
		public void SetControls(int linkCount)
		{
			// One link beyond the count in use is shown so the next one can be filled in: with
			// linkCount 2, links 1 to 3 are enabled and visible and link 4 is hidden.
			if(this.LinkNum<=(linkCount+1))
			{
				this.Enabled=true;
				this.Visible=true;
			}
			else
			{
				this.Enabled=false;
				this.Visible=false;
			}
		}
	}
}
