using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

using ALVERO.Briravel.Business;
using ALVERO.Briravel.Main;

namespace ALVERO.Briravel.Windows.Forms
{
	public partial class AssetForm : alveroBusinessForm
	{
		#region Called from the book panels, the basis form and the CIP form

		/// <summary>
		/// Takes the depreciation adjustment worked out on a book panel into that book; the panel
		/// names its book by the text of its book label.
		/// </summary>
		public void SetAdjustAmt(string bookName, decimal adjustAmount)
		{
			SetBookAmount(bookName, "adjusttode", adjustAmount);
		}

		/// <summary>
		/// Takes the total of a book's basis adjustments, as the basis form leaves it, into that book.
		/// </summary>
		public void SetAdjBasisAmt(string bookName, decimal basisAmount)
		{
			SetBookAmount(bookName, "adjusttoba", basisAmount);
		}

		/// <summary>
		/// The amount is written to the book row itself, because the panel changes its box after
		/// the binding has already read it. The asset is recalculated, so the panel's calculation
		/// holds the amount when the box is validated again.
		/// </summary>
		private void SetBookAmount(string bookName, string column, decimal amount)
		{
			bookDetail oBook = null;
			if (bookName == bookObjectA1.BookNameLabel.Text) oBook = oBookDetailA;
			else if (bookName == bookObjectB1.BookNameLabel.Text) oBook = oBookDetailB;
			else if (bookName == bookObjectC1.BookNameLabel.Text) oBook = oBookDetailC;
			else if (bookName == bookObjectD1.BookNameLabel.Text) oBook = oBookDetailD;

			if (oBook != null && oBook.DataRow != null)
			{
				oBook.DataRow[column] = amount;
				ReCalculate();
			}
		}

		/// <summary>
		/// Capitalizes construction in progress: a new asset, with books for the active schedules,
		/// takes the description and date of the CIP invoice and the amount as its purchase amount.
		/// Returns its system number, or 0 when the asset being left could not be saved and so no
		/// asset was made.
		/// </summary>
		public double cipNew(decimal dAmount, cipEntity oCipEntity)
		{
			double dCurrent = oAssetDetail.AssetNumber;
			alveroNew();
			if (oAssetDetail.AssetNumber == dCurrent)
			{
				return 0;
			}
			eCip = oCipEntity;
			oAssetDetail.Entity.description = oCipEntity.description;
			oAssetDetail.Entity.purchase_amt = dAmount;
			if (oCipEntity.invoicedate != null)
			{
				oAssetDetail.Entity.acqdate = oCipEntity.invoicedate;
			}
			return oAssetDetail.AssetNumber;
		}

		/// <summary>
		/// Runs after the CIP form has marked its invoices as consolidated into the asset cipNew
		/// made: the amount becomes the cost of each active book (after the book defaults, which
		/// would otherwise overwrite it), the asset is recalculated and saved, and its invoices
		/// are shown.
		/// </summary>
		public void postCip(decimal dAmount)
		{
			if (lSetDefaults)
			{
				SetBookDefaults();
			}
			if (!appSettings.SchedInactive1) oBookDetailA.Entity.acqvalue = dAmount;
			if (!appSettings.SchedInactive2) oBookDetailB.Entity.acqvalue = dAmount;
			if (!appSettings.SchedInactive3) oBookDetailC.Entity.acqvalue = dAmount;
			if (!appSettings.SchedInactive4) oBookDetailD.Entity.acqvalue = dAmount;
			ReCalculate();
			AssetSave(true);
			// Changing the tab refreshes the activity, which empties the invoice grid, so the tab
			// is shown before the invoices are loaded.
			if (AppDesktop.oRules.HasConstruction)
			{
				tabMaint.SelectedTab = pagInvoices;
				LoadInvoices();
			}
			else
			{
				RefreshActivity();
			}
		}

		/// <summary>
		/// After a client's settings file has been loaded (SetBriravel.SetFromXml), the client's
		/// asset and book values from it are put into the asset shown, which keeps its own system
		/// number, and the asset is recalculated.
		/// </summary>
		public void ClientRefresh()
		{
			if (dsAsset != null)
			{
				appSettings.Assetid = oAssetDetail.AssetNumber;
				SettingsObj.PutCurrent(dsAsset, dsBookA, dsBookB, dsBookC, dsBookD);
				ReCalculate();
				RefreshActivity();
			}
		}

		#endregion

		#region Image

		/// <summary>
		/// Shows the asset's image file: a picture in the picture box, any other document (such as
		/// a PDF) in the browser. A name that is no path, or a file that cannot be read as a
		/// picture, shows nothing.
		/// </summary>
		private void Display_Image(string sImage)
		{
			string[] aPictures = {".jpg", ".jpeg", ".gif", ".bmp", ".png", ".tif", ".tiff"};

			this.picImage.Image = null;
			try
			{
				bool lPicture = Array.IndexOf(aPictures, Path.GetExtension(sImage).ToLower()) >= 0;
				this.picImage.Visible = lPicture;
				this.webImage.Visible = !lPicture;
				if (lPicture)
				{
					// The picture is copied so the file is not kept open.
					using (Image oImage = Image.FromFile(sImage))
					{
						this.picImage.Image = new Bitmap(oImage);
					}
				}
				else
				{
					this.webImage.Navigate(sImage);
				}
			}
			catch (Exception)
			{
			}
		}

		private void btnGetImage_Click(object sender, EventArgs e)
		{
			OpenFileDialog oFileDialog = new OpenFileDialog();
			oFileDialog.Filter = "Image Files(JPEG, GIF, BMP, PNG, TIFF, PDF)|*.jpg;*.jpeg;*.gif;*.bmp;*.png;*.tif;*.tiff;*.pdf"
				+ "|All Files (*.*)|*.*";
			if (oFileDialog.ShowDialog() == DialogResult.OK)
			{
				// Focus moves to the box so the binding stores the file name when it is left.
				this.txtImage.Text = oFileDialog.FileName;
				this.txtImage.Focus();
				Display_Image(this.txtImage.Text);
			}
			oFileDialog.Dispose();
		}

		private void btnClearImage_Click(object sender, EventArgs e)
		{
			this.txtImage.Text = "";
			this.txtImage.Focus();
			this.webImage.Navigate("");
		}

		/// <summary>
		/// An asset without an image file (after a move to another asset, or a clear) shows no
		/// picture.
		/// </summary>
		private void txtImage_TextChanged(object sender, EventArgs e)
		{
			if (this.txtImage.Text.Trim().Length == 0)
			{
				this.picImage.Image = null;
			}
		}

		private void rbtnSize_CheckedChanged(object sender, EventArgs e)
		{
			if (this.rbtnNormal.Checked) this.picImage.SizeMode = PictureBoxSizeMode.Normal;
			if (this.rbtnAutosize.Checked) this.picImage.SizeMode = PictureBoxSizeMode.AutoSize;
			if (this.rbtnZoom.Checked) this.picImage.SizeMode = PictureBoxSizeMode.Zoom;
		}

		#endregion

		#region Grids and invoices

		/// <summary>
		/// Prints the grid of the tab shown, the same grid the Export button writes.
		/// </summary>
		private void btnPrintGrid_Click(object sender, EventArgs e)
		{
			switch (this.tabMaint.SelectedTab.Text.Trim())
			{
				case "Detail":
					this.ultraGridPrintDocument1.Grid = this.grdDepreciation;
					break;
				case "Invoices":
					this.ultraGridPrintDocument1.Grid = this.grdInvoices;
					break;
				default:
					this.ultraGridPrintDocument1.Grid = this.grdDetail;
					break;
			}
			this.ultraGridPrintDocument1.Header.TextLeft = "Filter = " + DeprDates.SelFilterName;
			this.ultraGridPrintDocument1.Header.TextCenter = appSettings.ClientName;
			this.ultraGridPrintDocument1.Header.TextRight = DateTime.Today.ToShortDateString() + "  " + DateTime.Now.ToShortTimeString();
			this.ultraPrintPreviewDialog1.ShowDialog(this);
		}

		/// <summary>
		/// Shows the CIP invoices consolidated into the asset shown.
		/// </summary>
		private void LoadInvoices()
		{
			dsCip = oCIP.GetAllRows();
			DataView dvInvoices = new DataView(dsCip.Tables[0]);
			dvInvoices.RowFilter = "assetid = " + oAssetDetail.AssetNumber.ToString(CultureInfo.InvariantCulture);
			this.grdInvoices.SetDataBinding(dvInvoices, null);
		}

		private void btnGetInvoices_Click(object sender, EventArgs e)
		{
			LoadInvoices();
		}

		private void btnCipForm_Click(object sender, EventArgs e)
		{
			if (AppDesktop.oCipForm == null)
			{
				CipMaintForm oCipForm = new CipMaintForm();
				oCipForm.MdiParent = this.MdiParent;
				oCipForm.Show();
			}
			else
			{
				AppDesktop.oCipForm.Activate();
			}
		}

		#endregion
	}
}
