/*
 * Shows one category of asset records in a read-only grid, chosen by a string key passed to the
 * constructor. The constructor stores the form in the global AppDesktop.oDetailForm slot, builds
 * the controls, then calls DisplaySetup. DisplaySetup picks and registers the business object for
 * that key, sets the grid caption text and colors from it, binds the grid to its table and loads
 * the data. Closing the form clears the global slot again.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;

using MiraLix.MM.Main;
using MiraLix.MM.Main.Business;
using MiraLix.MM.Main.Windows.Forms;

using ALVERO.Briravel.Business;
using ALVERO.Briravel.Main;

namespace ALVERO.Briravel.Windows.Forms
{
	/// <summary>
	/// Left panel of numbered links beside a grid whose caption, colors and binding depend on which
	/// detail business object is active.
	/// </summary>
	public class DetailForm : MiraLix.MM.Main.Windows.Forms.mmBusinessForm
	{
		public MiraLix.MM.Main.Windows.Forms.mmDataGrid grdDetail;
		/// <summary>
		/// The grid applies the table style whose MappingName matches the bound table's name; only
		/// AcquisitionTableStyle defines explicit columns, so the others fall back to the grid's
		/// default columns.
		/// </summary>
		private System.Windows.Forms.DataGridTableStyle AcquisitionTableStyle;
		private System.Windows.Forms.DataGridTextBoxColumn txtAssetNo;
		private System.Windows.Forms.DataGridTextBoxColumn txtDescription;
		private System.Windows.Forms.DataGridTextBoxColumn txtAcqdate;
		private System.Windows.Forms.DataGridTextBoxColumn txtAcqvalue;
		private System.Windows.Forms.DataGridTextBoxColumn txtAssetGl;
		private System.Windows.Forms.DataGridTextBoxColumn txtDepremthod;
		private System.Windows.Forms.DataGridTextBoxColumn txtLifeYears;
		private System.Windows.Forms.DataGridTextBoxColumn txtLifeMonths;
		private System.Windows.Forms.DataGridTextBoxColumn txtFirstYear;
		private MiraLix.MM.Main.Windows.Forms.mmPanel mmPanel1;
		private MiraLix.MM.Main.Windows.Forms.mmLinkLabel lnkNumber4;
		private MiraLix.MM.Main.Windows.Forms.mmLinkLabel lnkNumber3;
		private MiraLix.MM.Main.Windows.Forms.mmLinkLabel lnkNumber2;
		private MiraLix.MM.Main.Windows.Forms.mmLinkLabel lnkNumber1;
		private System.Windows.Forms.DataGridTableStyle ActiveTableStyle;
		private System.Windows.Forms.DataGridTableStyle AllAssetsTableStyle;
		private System.Windows.Forms.DataGridTableStyle FullyTableStyle;
		private System.Windows.Forms.DataGridTableStyle SalesTableStyle;
		private System.Windows.Forms.DataGridTableStyle DisposalsTableStyle;
		private System.Windows.Forms.DataGridTableStyle TransfersTableStyle;

		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Business object chosen by DisplaySetup; it supplies the caption text, caption colors,
		/// binding names and data.
		/// </summary>
		private ALVERO.Briravel.Business.DetailBaseObject oDetail;

		private System.Data.DataSet dsDetail;

		/// <summary>
		/// Skips InitializeComponent and the global registration, so no controls exist until they
		/// are built elsewhere.
		/// </summary>
		public DetailForm()
		{
		}

		public DetailForm(string bizObjType) 
		{
			// Set before the controls are built; DetailForm_Closing resets it to null.
			ALVERO.Briravel.Main.AppDesktop.oDetailForm = this;

			InitializeComponent();
        
			// Add any constructor code after InitializeComponent call
			DisplaySetup(bizObjType);
		}

		public void DisplaySetup(string bizObjType)
		{
			// Keys are case-sensitive and must match exactly, for example "activeAssets" and
			// "acquisition" begin in lowercase. A key matching no case leaves oDetail unchanged,
			// which is null on a first call.
			switch (bizObjType)
			{
                case "AllAssets":
                    oDetail = (ALVERO.Briravel.Business.DetailBaseObject)RegisterPrimaryBizObj(new ALVERO.Briravel.Business.AllAssets());
                    break;

                case "activeAssets":
                    oDetail = (ALVERO.Briravel.Business.DetailBaseObject)RegisterPrimaryBizObj(new ALVERO.Briravel.Business.activeAssets());
                    break;

                case "FullyDepreciated":
                    oDetail = (ALVERO.Briravel.Business.DetailBaseObject)RegisterPrimaryBizObj(new ALVERO.Briravel.Business.FullyDepreciated());
                    break;

                case "acquisition":
                    oDetail = (ALVERO.Briravel.Business.DetailBaseObject)RegisterPrimaryBizObj(new ALVERO.Briravel.Business.acquisition());
                    break;

                case "Sales":
                    oDetail = (ALVERO.Briravel.Business.DetailBaseObject)RegisterPrimaryBizObj(new ALVERO.Briravel.Business.Sales());
                    break;

                case "Disposals":
                    oDetail = (ALVERO.Briravel.Business.DetailBaseObject)RegisterPrimaryBizObj(new ALVERO.Briravel.Business.Disposals());
                    break;

                case "Transfers":
                    oDetail = (ALVERO.Briravel.Business.DetailBaseObject)RegisterPrimaryBizObj(new ALVERO.Briravel.Business.Transfers());
                    break;
			}
			// Built as description, a space, the period start, " - " and the period end.
			grdDetail.CaptionText = oDetail.Description + " " + DeprDates.PeriodBeg + " - " + DeprDates.PeriodEnd;
			// Gray maps to LightGray rather than Gray. A value with no case keeps the current
			// caption color, which the designer sets to Green.
			switch (oDetail.BackColor) 
			{
				case ColorStyles.Yellow:
					grdDetail.CaptionBackColor = Color.Yellow;
					break;

				case ColorStyles.Orange:
					grdDetail.CaptionBackColor = Color.Orange;
					break;

				case ColorStyles.Red:
					grdDetail.CaptionBackColor = Color.Red;
					break;

				case ColorStyles.Purple:
					grdDetail.CaptionBackColor = Color.Purple;
					break;

				case ColorStyles.Blue:
					grdDetail.CaptionBackColor = Color.Blue;
					break;

				case ColorStyles.Green:
					grdDetail.CaptionBackColor = Color.Green;
					break;

				case ColorStyles.Gray:
					grdDetail.CaptionBackColor = Color.LightGray;
					break;
			}

			// Only Black and White are handled; any other value keeps the current fore color,
			// which the designer sets to White.
			switch (oDetail.ForeColor) 
			{
				case ColorStyles.Black:
					grdDetail.CaptionForeColor = Color.Black;
					break;

				case ColorStyles.White:
					grdDetail.CaptionForeColor = Color.White;
					break;
			}
			// The binding source comes from passing the business object's full runtime type name
			// through mmString.JustExt, and the member is that object's TableName, so both follow
			// whichever object DisplaySetup registered.
			grdDetail.BindingSource = mmString.JustExt(oDetail.GetType().ToString());
			grdDetail.BindingSourceMember = oDetail.TableName;
			// Data is fetched only after the binding source and member are set.
			dsDetail = oDetail.GetDetail();
            grdDetail.ReadOnly = true;
            Activate();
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

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.grdDetail = new MiraLix.MM.Main.Windows.Forms.mmDataGrid();
            this.AllAssetsTableStyle = new System.Windows.Forms.DataGridTableStyle();
            this.ActiveTableStyle = new System.Windows.Forms.DataGridTableStyle();
            this.FullyTableStyle = new System.Windows.Forms.DataGridTableStyle();
            this.AcquisitionTableStyle = new System.Windows.Forms.DataGridTableStyle();
            this.txtAssetNo = new System.Windows.Forms.DataGridTextBoxColumn();
            this.txtDescription = new System.Windows.Forms.DataGridTextBoxColumn();
            this.txtAcqdate = new System.Windows.Forms.DataGridTextBoxColumn();
            this.txtAcqvalue = new System.Windows.Forms.DataGridTextBoxColumn();
            this.txtAssetGl = new System.Windows.Forms.DataGridTextBoxColumn();
            this.txtDepremthod = new System.Windows.Forms.DataGridTextBoxColumn();
            this.txtLifeYears = new System.Windows.Forms.DataGridTextBoxColumn();
            this.txtLifeMonths = new System.Windows.Forms.DataGridTextBoxColumn();
            this.txtFirstYear = new System.Windows.Forms.DataGridTextBoxColumn();
            this.SalesTableStyle = new System.Windows.Forms.DataGridTableStyle();
            this.DisposalsTableStyle = new System.Windows.Forms.DataGridTableStyle();
            this.TransfersTableStyle = new System.Windows.Forms.DataGridTableStyle();
            this.mmPanel1 = new MiraLix.MM.Main.Windows.Forms.mmPanel();
            this.lnkNumber4 = new MiraLix.MM.Main.Windows.Forms.mmLinkLabel();
            this.lnkNumber3 = new MiraLix.MM.Main.Windows.Forms.mmLinkLabel();
            this.lnkNumber2 = new MiraLix.MM.Main.Windows.Forms.mmLinkLabel();
            this.lnkNumber1 = new MiraLix.MM.Main.Windows.Forms.mmLinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).BeginInit();
            this.mmPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grdDetail
            // 
            this.grdDetail.AddRowsWithDownArrow = false;
            this.grdDetail.AlternatingBackColor = System.Drawing.Color.LightGray;
            this.grdDetail.BackColor = System.Drawing.Color.DarkGray;
            this.grdDetail.BackgroundColor = System.Drawing.Color.DarkGray;
            this.grdDetail.BindingSource = null;
            this.grdDetail.BindingSourceMember = null;
            this.grdDetail.CaptionBackColor = System.Drawing.Color.Green;
            this.grdDetail.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.grdDetail.CaptionForeColor = System.Drawing.Color.White;
            this.grdDetail.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.grdDetail.DataMember = "";
            this.grdDetail.ForeColor = System.Drawing.Color.Black;
            this.grdDetail.GridLineColor = System.Drawing.Color.Black;
            this.grdDetail.GridLineStyle = System.Windows.Forms.DataGridLineStyle.None;
            this.grdDetail.HeaderBackColor = System.Drawing.Color.Silver;
            this.grdDetail.HeaderForeColor = System.Drawing.Color.Black;
            this.grdDetail.LinkColor = System.Drawing.Color.Navy;
            this.grdDetail.Location = new System.Drawing.Point(160, 0);
            this.grdDetail.Name = "grdDetail";
            this.grdDetail.ParentRowsBackColor = System.Drawing.Color.White;
            this.grdDetail.ParentRowsForeColor = System.Drawing.Color.Black;
            this.grdDetail.ReadOnly = true;
            this.grdDetail.SelectionBackColor = System.Drawing.Color.Navy;
            this.grdDetail.SelectionForeColor = System.Drawing.Color.White;
            this.grdDetail.Size = new System.Drawing.Size(500, 440);
            this.grdDetail.TabIndex = 0;
            this.grdDetail.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
																										  this.AllAssetsTableStyle,
																										  this.ActiveTableStyle,
																										  this.FullyTableStyle,
																										  this.AcquisitionTableStyle,
																										  this.SalesTableStyle,
																										  this.DisposalsTableStyle,
																										  this.TransfersTableStyle});
            this.grdDetail.DoubleClick += new System.EventHandler(this.grdDetail_DoubleClick);
            // 
            // AllAssetsTableStyle
            // 
            this.AllAssetsTableStyle.DataGrid = this.grdDetail;
            this.AllAssetsTableStyle.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.AllAssetsTableStyle.MappingName = "AllAssets";
            // 
            // ActiveTableStyle
            // 
            this.ActiveTableStyle.DataGrid = this.grdDetail;
            this.ActiveTableStyle.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.ActiveTableStyle.MappingName = "activeAssets";
            // 
            // FullyTableStyle
            // 
            this.FullyTableStyle.DataGrid = this.grdDetail;
            this.FullyTableStyle.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.FullyTableStyle.MappingName = "FullyDepreciated";
            // 
            // AcquisitionTableStyle
            // 
            this.AcquisitionTableStyle.AlternatingBackColor = System.Drawing.SystemColors.Control;
            this.AcquisitionTableStyle.DataGrid = this.grdDetail;
            this.AcquisitionTableStyle.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
																													 this.txtAssetNo,
																													 this.txtDescription,
																													 this.txtAcqdate,
																													 this.txtAcqvalue,
																													 this.txtAssetGl,
																													 this.txtDepremthod,
																													 this.txtLifeYears,
																													 this.txtLifeMonths,
																													 this.txtFirstYear});
            this.AcquisitionTableStyle.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.AcquisitionTableStyle.MappingName = "Acquisitions";
            // 
            // txtAssetNo
            // 
            this.txtAssetNo.Format = "";
            this.txtAssetNo.FormatInfo = null;
            this.txtAssetNo.HeaderText = "Asset No.";
            this.txtAssetNo.MappingName = "iid";
            this.txtAssetNo.Width = 65;
            // 
            // txtDescription
            // 
            this.txtDescription.Format = "";
            this.txtDescription.FormatInfo = null;
            this.txtDescription.HeaderText = "Description";
            this.txtDescription.MappingName = "description";
            this.txtDescription.Width = 180;
            // 
            // txtAcqdate
            // 
            this.txtAcqdate.Format = "";
            this.txtAcqdate.FormatInfo = null;
            this.txtAcqdate.HeaderText = "Acq Date";
            this.txtAcqdate.MappingName = "acqdate";
            this.txtAcqdate.Width = 70;
            // 
            // txtAcqvalue
            // 
            this.txtAcqvalue.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAcqvalue.Format = "C";
            this.txtAcqvalue.FormatInfo = null;
            this.txtAcqvalue.HeaderText = "Acq Value";
            this.txtAcqvalue.MappingName = "acqvalue";
            this.txtAcqvalue.Width = 75;
            // 
            // txtAssetGl
            // 
            this.txtAssetGl.Format = "";
            this.txtAssetGl.FormatInfo = null;
            this.txtAssetGl.HeaderText = "G/L Code";
            this.txtAssetGl.MappingName = "asset_gl";
            this.txtAssetGl.Width = 75;
            // 
            // txtDepremthod
            // 
            this.txtDepremthod.Format = "";
            this.txtDepremthod.FormatInfo = null;
            this.txtDepremthod.HeaderText = "Method";
            this.txtDepremthod.MappingName = "depremetho";
            this.txtDepremthod.Width = 75;
            // 
            // txtLifeYears
            // 
            this.txtLifeYears.Format = "";
            this.txtLifeYears.FormatInfo = null;
            this.txtLifeYears.HeaderText = "Years";
            this.txtLifeYears.MappingName = "estlifeyea";
            this.txtLifeYears.Width = 50;
            // 
            // txtLifeMonths
            // 
            this.txtLifeMonths.Format = "";
            this.txtLifeMonths.FormatInfo = null;
            this.txtLifeMonths.HeaderText = "Months";
            this.txtLifeMonths.MappingName = "estlifemon";
            this.txtLifeMonths.Width = 50;
            // 
            // txtFirstYear
            // 
            this.txtFirstYear.Format = "";
            this.txtFirstYear.FormatInfo = null;
            this.txtFirstYear.HeaderText = "Convention";
            this.txtFirstYear.MappingName = "firstyearc";
            this.txtFirstYear.Width = 75;
            // 
            // SalesTableStyle
            // 
            this.SalesTableStyle.DataGrid = this.grdDetail;
            this.SalesTableStyle.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.SalesTableStyle.MappingName = "Sales";
            // 
            // DisposalsTableStyle
            // 
            this.DisposalsTableStyle.DataGrid = this.grdDetail;
            this.DisposalsTableStyle.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.DisposalsTableStyle.MappingName = "Disposals";
            // 
            // TransfersTableStyle
            // 
            this.TransfersTableStyle.DataGrid = this.grdDetail;
            this.TransfersTableStyle.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.TransfersTableStyle.MappingName = "Transfers";
            // 
            // mmPanel1
            // 
            this.mmPanel1.BackColor = System.Drawing.Color.White;
            this.mmPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mmPanel1.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.mmPanel1.Controls.Add(this.lnkNumber4);
            this.mmPanel1.Controls.Add(this.lnkNumber3);
            this.mmPanel1.Controls.Add(this.lnkNumber2);
            this.mmPanel1.Controls.Add(this.lnkNumber1);
            this.mmPanel1.Location = new System.Drawing.Point(0, 0);
            this.mmPanel1.Name = "mmPanel1";
            this.mmPanel1.Size = new System.Drawing.Size(160, 440);
            this.mmPanel1.TabIndex = 1;
            // 
            // lnkNumber4
            // 
            this.lnkNumber4.BindingSource = null;
            this.lnkNumber4.BindingSourceMember = null;
            this.lnkNumber4.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lnkNumber4.Location = new System.Drawing.Point(8, 184);
            this.lnkNumber4.Name = "lnkNumber4";
            this.lnkNumber4.Size = new System.Drawing.Size(176, 16);
            this.lnkNumber4.TabIndex = 11;
            this.lnkNumber4.TabStop = true;
            this.lnkNumber4.Text = "4. Import/Export";
            // 
            // lnkNumber3
            // 
            this.lnkNumber3.BindingSource = null;
            this.lnkNumber3.BindingSourceMember = null;
            this.lnkNumber3.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lnkNumber3.Location = new System.Drawing.Point(8, 144);
            this.lnkNumber3.Name = "lnkNumber3";
            this.lnkNumber3.Size = new System.Drawing.Size(176, 16);
            this.lnkNumber3.TabIndex = 10;
            this.lnkNumber3.TabStop = true;
            this.lnkNumber3.Text = "3. Reports";
            this.lnkNumber3.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkNumber3_LinkClicked);
            // 
            // lnkNumber2
            // 
            this.lnkNumber2.BindingSource = null;
            this.lnkNumber2.BindingSourceMember = null;
            this.lnkNumber2.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lnkNumber2.Location = new System.Drawing.Point(8, 104);
            this.lnkNumber2.Name = "lnkNumber2";
            this.lnkNumber2.Size = new System.Drawing.Size(176, 16);
            this.lnkNumber2.TabIndex = 9;
            this.lnkNumber2.TabStop = true;
            this.lnkNumber2.Text = "2. Set your preferences";
            // 
            // lnkNumber1
            // 
            this.lnkNumber1.BindingSource = null;
            this.lnkNumber1.BindingSourceMember = null;
            this.lnkNumber1.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lnkNumber1.Location = new System.Drawing.Point(8, 64);
            this.lnkNumber1.Name = "lnkNumber1";
            this.lnkNumber1.Size = new System.Drawing.Size(176, 16);
            this.lnkNumber1.TabIndex = 8;
            this.lnkNumber1.TabStop = true;
            this.lnkNumber1.Text = "1. Maintain your assets";
            // 
            // DetailForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(656, 438);
            this.Controls.Add(this.mmPanel1);
            this.Controls.Add(this.grdDetail);
            this.Name = "DetailForm";
            this.Text = "Detail View";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.DetailForm_Closing);
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).EndInit();
            this.mmPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

		private void DetailForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			//We added a mechanism in the form constructor to fill the global oDetailForm field 
			//when the form loads. Here we clear that field when the form is closed.
			ALVERO.Briravel.Main.AppDesktop.oDetailForm = null;
		}

		private void grdDetail_DoubleClick(object sender, System.EventArgs e)
		{
			// The boxed primary key is unboxed straight to double, so a key held as any other type
			// throws InvalidCastException.
			double AssetKey = (double)grdDetail.GetCurrentRowPK();
		}

        private void lnkNumber3_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {

        }
	}
}
