/*
 * Shows a one-row strip of image thumbnails and lets the user add pictures from a file or a
 * capture dialog, preview them, and mark them for removal. Each grid column matches the DataRow at
 * the same index in dsImage.Tables[0], which holds the Base64 "Image" text plus "SrNo" and
 * "ModeForm". Added rows get ModeForm 0, and removed rows get ModeForm 2 and are hidden rather
 * than deleted, so the column and row indices stay matched. The caller reads dsImage and Result
 * after the form closes.
 */
using C1.Win.C1FlexGrid;
using GeneralClass;
using SystemClass;
using Trekker07.Inventory;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using BrironexControls;

namespace BaseForms
{
	public partial class frmImages : BrironexForm
	{
		/// <summary>
		/// Sent with FKSeriesID to wsGetImageList when no table was passed in.
		/// </summary>
		private long FKID;

		private long FKSeriesID;

		/// <summary>
		/// Public so the caller can read the added and removed rows after the dialog closes.
		/// </summary>
		public System.Data.DataSet dsImage;

		/// <summary>
		/// Stays at its default value unless OK is clicked; Exit leaves it unchanged.
		/// </summary>
		public System.Windows.Forms.DialogResult Result;

		/// <summary>
		/// Running suffix for column names, shared by Load and both add handlers so every name
		/// stays distinct.
		/// </summary>
		private int i;

		private IContainer components;

		private BrironexControls.BrironexFlexGrid ImageList;

		private System.Windows.Forms.Button btnScan;

		private System.Windows.Forms.Button btnSelect;

		private System.Windows.Forms.Button btnOK;

		private System.Windows.Forms.Button btnExit;

		private System.Windows.Forms.Button btnGetImage;

		public frmImages()
		{
			InitializeComponent();
		}

		public frmImages(long FKSeriesID, long FKID)
		{
			InitializeComponent();
			this.FKID = FKID;
			this.FKSeriesID = FKSeriesID;
		}

		public frmImages(long FKSeriesID, long FKID, System.Data.DataTable dtImage)
		{
			InitializeComponent();
			this.FKID = FKID;
			this.FKSeriesID = FKSeriesID;
			// An empty or null table leaves dsImage null, so Load then fetches the list from the
			// web service instead.
			if (dtImage != null && dtImage.Rows.Count > 0)
			{
				dsImage = new System.Data.DataSet();
				// Copy() keeps edits to ModeForm and any new rows out of the caller's table.
				dsImage.Tables.Add(dtImage.Copy());
			}
		}

		private void frmImages_Load(object sender, System.EventArgs e)
		{
			if (dsImage == null)
			{
				dsImage = objwsGeneral.wsGetImageList(FKSeriesID, FKID);
			}
			ImageList.ContextMenuStrip = new BrironexContextMenuStrip();
			ImageList.ContextMenuStrip.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(ContextMenuStrip_ItemClicked);
			ImageList.ContextMenuStrip.Items.Add("Remove");
			ImageList.ContextMenuStrip.Items.Add("Preview");
			ImageList.SelectionMode = SelectionModeEnum.Cell;
			ImageList.Styles.Focus.Border.Style = BorderStyleEnum.Double;
			ImageList.DrawMode = DrawModeEnum.OwnerDraw;
			ImageList.OwnerDrawCell += new OwnerDrawCellEventHandler(ImageList_OwnerDrawCell);
			ImageList.Rows.Fixed = 0;
			ImageList.Cols.Fixed = 0;
			ImageList.Rows[0].Height = General.objSystemDef.ImageSize;
			// Drops the designer's column, then adds one per data row, so 3 rows give columns 0, 1
			// and 2 matching rows 0 to 2.
			ImageList.Cols.Remove(0);
			ImageList.Cols.Add(dsImage.Tables[0].Rows.Count);
			ImageList.DoubleClick += new System.EventHandler(ImageList_DoubleClick);
			foreach (Column col in ImageList.Cols)
			{
				col.WidthDisplay = General.objSystemDef.ImageSize;
				col.StyleNew.BackgroundImageLayout = ImageAlignEnum.CenterCenter;
				col.ImageAndText = false;
				col.Name = "Col" + System.Convert.ToString(i);
				i++;
			}
			btnScan.Visible = true;
		}

		private void ImageList_OwnerDrawCell(object sender, OwnerDrawCellEventArgs e)
		{
			// Skips cells that have no matching DataRow.
			if (dsImage.Tables[0].Rows.Count <= e.Col)
			{
				return;
			}
			// Rows marked removed are hidden rather than painted, which keeps the later indices
			// aligned.
			if (GeneralClass.BrironexConvert.ToInt32(dsImage.Tables[0].Rows[e.Col]["ModeForm"]) != 2)
			{
				string text = System.Convert.ToString(dsImage.Tables[0].Rows[e.Col]["Image"]);
				// The Base64 text is decoded again on every paint of the cell.
				System.IO.MemoryStream stream = new System.IO.MemoryStream(GeneralClass.BrironexConvert.FromBase64String(text));
				System.Drawing.Image image = System.Drawing.Image.FromStream(stream);
				// With ImageSize 100, a 400×300 image is squeezed to 100×100. A narrower image is
				// copied at its own size, and its height is not checked.
				if (image.Width > General.objSystemDef.ImageSize)
				{
					e.Image = new Bitmap(image, new System.Drawing.Size(General.objSystemDef.ImageSize, General.objSystemDef.ImageSize));
				}
				else
				{
					e.Image = new Bitmap(image);
				}
				stream.Close();
			}
			else
			{
				ImageList.Cols[e.Col].Visible = false;
			}
		}

		private void ImageList_DoubleClick(object sender, System.EventArgs e)
		{
			// The preview gets the whole dataset plus the current column, which is also the row
			// index.
			frmPreviewImage frmPreviewImage = new frmPreviewImage(dsImage, ImageList.Col);
			frmPreviewImage.ShowDialog();
		}

		private void btnOk_Click(object sender, System.EventArgs e)
		{
			Result = System.Windows.Forms.DialogResult.OK;
			Close();
		}

		private void btnSelect_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.OpenFileDialog openFileDialog = new System.Windows.Forms.OpenFileDialog();
			openFileDialog.Multiselect = false;
			openFileDialog.Filter = "Image files (*.JPG)|*.JPG|(*.JPEG)|*.JPEG|(*.bmp)|*.bmp|(*.gif)|*.gif";
			openFileDialog.RestoreDirectory = true;
			openFileDialog.ShowDialog(this);
			// FileName stays empty when the dialog is cancelled, so nothing is added.
			if (openFileDialog.FileName != "")
			{
				// The new row is appended, and a matching column is appended after it, to keep
				// index parity.
				System.Data.DataRow dataRow = dsImage.Tables[0].NewRow();
				dataRow["SrNo"] = 0;
				dataRow["Image"] = UIGeneral.GetResizedImage(openFileDialog.FileName, General.objSystemDef.UploadImageWidth, General.objSystemDef.UploadImageHeight);
				dataRow["ModeForm"] = 0;
				dsImage.Tables[0].Rows.Add(dataRow);
				ImageList.Cols.Add();
				ImageList.Cols[ImageList.Cols.Count - 1].WidthDisplay = General.objSystemDef.ImageSize;
				ImageList.Cols[ImageList.Cols.Count - 1].StyleNew.BackgroundImageLayout = ImageAlignEnum.CenterCenter;
				ImageList.Cols[ImageList.Cols.Count - 1].ImageAndText = false;
				ImageList.Cols[ImageList.Cols.Count - 1].Name = "Col" + System.Convert.ToString(i);
				i++;
			}
		}

		private void btnExit_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void ContextMenuStrip_ItemClicked(object sender, System.Windows.Forms.ToolStripItemClickedEventArgs e)
		{
			if (e.ClickedItem.Text == "Remove")
			{
				// The row is flagged instead of deleted, so other columns keep their indices and
				// the caller still sees the removal.
				dsImage.Tables[0].Rows[ImageList.Col]["ModeForm"] = 2;
				ImageList.Cols[ImageList.Col].Visible = false;
			}
			else if (e.ClickedItem.Text == "Preview")
			{
				frmPreviewImage frmPreviewImage = new frmPreviewImage(dsImage, ImageList.Col);
				frmPreviewImage.ShowDialog();
			}
		}

		private void btnGetImage_Click(object sender, System.EventArgs e)
		{
			CaptureImage captureImage = new CaptureImage();
			try
			{
				captureImage.ShowDialog();
				// Null when nothing was captured before the dialog closed.
				if (captureImage.pictureBox1.Image != null)
				{
					System.Data.DataRow dataRow = dsImage.Tables[0].NewRow();
					dataRow["SrNo"] = 0;
					dataRow["Image"] = UIGeneral.GetResizedImage(captureImage.pictureBox1.Image, General.objSystemDef.UploadImageWidth, General.objSystemDef.UploadImageHeight);
					dataRow["ModeForm"] = 0;
					dsImage.Tables[0].Rows.Add(dataRow);
					ImageList.Cols.Add();
					ImageList.Cols[ImageList.Cols.Count - 1].WidthDisplay = General.objSystemDef.ImageSize;
					ImageList.Cols[ImageList.Cols.Count - 1].StyleNew.BackgroundImageLayout = ImageAlignEnum.CenterCenter;
					ImageList.Cols[ImageList.Cols.Count - 1].ImageAndText = false;
					ImageList.Cols[ImageList.Cols.Count - 1].Name = "Col" + System.Convert.ToString(i);
					i++;
				}
			}
			catch (System.Exception ex)
			{
				// Reports the failure instead of rethrowing; any row already added stays.
				SystemClass.MessageClass.ErrorHandling(100L, ex, true, ex.Message, "GetImage");
			}
			finally
			{
				// The capture form is disposed whether or not an image was taken.
				captureImage.Dispose();
				captureImage = null;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// btnScan and btnGetImage are both wired to btnGetImage_Click.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(BaseForms.frmImages));
			ImageList = new BrironexControls.BrironexFlexGrid();
			btnScan = new System.Windows.Forms.Button();
			btnSelect = new System.Windows.Forms.Button();
			btnOK = new System.Windows.Forms.Button();
			btnExit = new System.Windows.Forms.Button();
			btnGetImage = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)ImageList).BeginInit();
			SuspendLayout();
			ImageList.AllowEditing = false;
			ImageList.AllowMerging = AllowMergingEnum.Nodes;
			ImageList.AllowResizing = AllowResizingEnum.Both;
			ImageList.AllowSorting = AllowSortingEnum.None;
			ImageList.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			ImageList.BackColor = System.Drawing.Color.Transparent;
			ImageList.ColumnInfo = "1,1,0,0,0,115,Columns:0{Width:18;}\t";
			ImageList.Font = new System.Drawing.Font("Microsoft Sans Serif", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			ImageList.KeyActionTab = KeyActionEnum.MoveAcrossOut;
			ImageList.Location = new System.Drawing.Point(191, 6);
			ImageList.Name = "ImageList";
			ImageList.SelectionMode = SelectionModeEnum.Cell;
			ImageList.ShowCursor = true;
			ImageList.Size = new System.Drawing.Size(413, 75);
			ImageList.StyleInfo = componentResourceManager.GetString("ImageList.StyleInfo");
			ImageList.TabIndex = 0;
			ImageList.Text = "Image List";
			btnScan.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			btnScan.Location = new System.Drawing.Point(2, 30);
			btnScan.Name = "btnScan";
			btnScan.Size = new System.Drawing.Size(100, 23);
			btnScan.TabIndex = 2;
			btnScan.Text = "&Scan Image";
			btnScan.UseVisualStyleBackColor = true;
			btnScan.Click += new System.EventHandler(btnGetImage_Click);
			btnSelect.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			btnSelect.Location = new System.Drawing.Point(2, 3);
			btnSelect.Name = "btnSelect";
			btnSelect.Size = new System.Drawing.Size(100, 23);
			btnSelect.TabIndex = 3;
			btnSelect.Text = "S&elect Image";
			btnSelect.UseVisualStyleBackColor = true;
			btnSelect.Click += new System.EventHandler(btnSelect_Click);
			btnOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			btnOK.Location = new System.Drawing.Point(108, 30);
			btnOK.Name = "btnOK";
			btnOK.Size = new System.Drawing.Size(79, 23);
			btnOK.TabIndex = 4;
			btnOK.Text = "&OK";
			btnOK.UseVisualStyleBackColor = true;
			btnOK.Click += new System.EventHandler(btnOk_Click);
			btnExit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			btnExit.Location = new System.Drawing.Point(108, 57);
			btnExit.Name = "btnExit";
			btnExit.Size = new System.Drawing.Size(79, 23);
			btnExit.TabIndex = 5;
			btnExit.Text = "E&xit";
			btnExit.UseVisualStyleBackColor = true;
			btnExit.Click += new System.EventHandler(btnExit_Click);
			btnGetImage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			btnGetImage.Location = new System.Drawing.Point(2, 57);
			btnGetImage.Name = "btnGetImage";
			btnGetImage.Size = new System.Drawing.Size(100, 23);
			btnGetImage.TabIndex = 6;
			btnGetImage.Text = "&Get Image";
			btnGetImage.UseVisualStyleBackColor = true;
			btnGetImage.Click += new System.EventHandler(btnGetImage_Click);
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(608, 85);
			base.Controls.Add(btnGetImage);
			base.Controls.Add(btnExit);
			base.Controls.Add(btnOK);
			base.Controls.Add(btnSelect);
			base.Controls.Add(btnScan);
			base.Controls.Add(ImageList);
			base.Cursor = System.Windows.Forms.Cursors.Default;
			base.Name = "frmImages";
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			Text = "Upload Image";
			base.Load += new System.EventHandler(frmImages_Load);
			((System.ComponentModel.ISupportInitialize)ImageList).EndInit();
			ResumeLayout(false);
		}
	}
}
