/*
 * Wraps a hidden ProgressBar that follows Progress events raised by a business object. Setting
 * BindingSource while the application runs resolves that object on the parent business form and
 * subscribes ProgressHandler to it. The object is either the one named in BindingSource or, if
 * that is empty, the form's primary one. Each run starts with an event whose CurrentValue is 1,
 * which resets the bar. Later events advance it by Step, and it hides when CurrentValue reaches
 * MaxValue.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using MiraLix.MM.Main;
using MiraLix.MM.Main.Business;
using MiraLix.MM.Main.Builders;
using MiraLix.MM.Main.Windows;
using MiraLix.MM.Main.Windows.Forms;
using ALVERO.Briravel.Business;

namespace ALVERO.Briravel
{
	/// <summary>
	/// Progress bar that follows the progress of a business object.
	/// </summary>
    [ToolboxBitmap(typeof(ProgressBar))]	
	public class aProgessBar : System.Windows.Forms.UserControl
	{
		private ProgressBar MyProgressBar;

        private string _bindingSource;
		[Browsable(true )]
		[DefaultValue("")]
        [Category("Data")]
        [Editor(typeof(mmBindingSourceTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("The name of the source business object class to bind this control.")]
		public virtual string BindingSource
		{
			get { return _bindingSource; }
			set
			{
				_bindingSource = value;
				// Lookup and subscription are skipped when the application is not running, such as
				// when the designer sets the property.
				if (mmAppBase.IsRunning == true)
				{
					mmBaseBusinessObject ctlDS = GetBizObj();
					if (ctlDS != null)
					{
						// The cast throws if the resolved object is not an ABusinessObject.
						ABusinessObject bizObj = (ABusinessObject) ctlDS;	
						bizObj.Progress += new ProgressDelegate(this.ProgressHandler);
					}
				}
			}
		}

		/// <summary>
		/// PerformStep in ProgressHandler advances by this amount, so it should equal the increment
		/// between successive CurrentValue values.
		/// </summary>
		public int Step
		{
			get {return MyProgressBar.Step;}
			set {MyProgressBar.Step = value;}
		}

		private System.ComponentModel.Container components = null;

		#region Constructors
		public aProgessBar()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}
		#endregion
		
		#region Public methods
		public mmBaseBusinessObject GetBizObj(mmBusinessBaseForm parentForm)
		{
			mmBaseBusinessObject outDataSource = null;
			// With no parent business form the result is null, and BindingSource then subscribes
			// nothing.
			if (parentForm != null)
			{
				if (!mmString.Empty(this.BindingSource))
				{
					outDataSource = parentForm.GetBizObj(this.BindingSource);
				}
				else //no override, so grab the primary for this control
				{
					outDataSource = parentForm.PrimaryBizObj;
				}
			}
			
			return outDataSource;
		}
		
		public mmBaseBusinessObject GetBizObj()
		{
			mmBusinessBaseForm parentForm = mmAppDesktop.FormMgr.GetParentBusinessForm(this);
			return GetBizObj(parentForm);
		}
		#endregion
		#region Component Designer generated code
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


		/// <summary> 
		/// This method is required for Windows.Forms Designer support -
		/// do not modify the contents of this method with the code editor
		/// </summary>
		private void InitializeComponent()
		{
			this.MyProgressBar = new System.Windows.Forms.ProgressBar();
			this.SuspendLayout();
			this.MyProgressBar.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right;
			this.MyProgressBar.Location = new System.Drawing.Point(0, 0);
			this.MyProgressBar.Name = "MyProgressBar";
			this.MyProgressBar.Size = new System.Drawing.Size(248, 23);
			this.MyProgressBar.TabIndex = 0;
			this.MyProgressBar.Visible = false;
			this.Controls.Add(this.MyProgressBar);
			this.Name = "aProgessBar";
			this.Size = new System.Drawing.Size(248, 24);
			this.ResumeLayout(false);

		}
		#endregion
		public void ProgressHandler(ABusinessObject sender, ProgressEventsArgs e)
		{
			// Example: the first event has CurrentValue 1 and MaxValue 10, so the bar gets a range
			// of 0 to 10, a value of 1, and becomes visible.
			if (e.CurrentValue == 1)
			{
				
				this.MyProgressBar.Minimum = 0;
				this.MyProgressBar.Maximum = e.MaxValue;
				this.MyProgressBar.Value = e.CurrentValue;

				// A run with MaxValue 1 or less never shows the bar.
				if (this.MyProgressBar.Maximum > 1)
				{
					this.MyProgressBar.Visible = true;
				}
					
			}
			else
			{
				// The bar advances by Step, ignoring CurrentValue. With Step 1, events 2 to 10
				// bring it to 10, and the final event hides it.
				this.MyProgressBar.PerformStep();
					if (e.CurrentValue == e.MaxValue)
					{
						this.MyProgressBar.Visible = false;
					}

			}			
				
		}
	}
}
