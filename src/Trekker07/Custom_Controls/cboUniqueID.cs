/*
 * Provides a combo of product unique IDs for one detail row of a purchase-style dataset. SetWS
 * must run before SetDropDown, because it creates the wsTran service that SetDropDown calls.
 * SetDropDown remembers the dataset and row index. The ValueChange handler later uses them to copy
 * the chosen ID's columns back into that detail row. The handler is wired in InitializeComponent,
 * so every constructor gets it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using C1.Win.C1List;
using GeneralClass;
using BaseForms;
using wsTrekkerWinServices;
using BrironexDataControls.DataSets;


namespace Trekker07.Custom_Controls
{
    public class cboUniqueID : BrironexComboBox
    {
        /// <summary>
        /// Created only in SetWS; stays null until then.
        /// </summary>
        wsTran objwsTran;
        /// <summary>
        /// Set by SetDropDown; the ValueChange handler uses it as the write target.
        /// </summary>
        dsPurchase dsTran;
        /// <summary>
        /// Index of the detail row that SetDropDown loaded and ValueChange writes to.
        /// </summary>
        int RowNo;
        private System.ComponentModel.IContainer components = null;
        public cboUniqueID()
        {
            InitializeComponent();
        }

        public cboUniqueID(int x, int y, int width, int height, string Name, int TabIndex, bool TabStop)
        {
            InitializeComponent();
            this.SetProperties(x, y, width, height, Name, TabIndex, TabStop);
        }

        /// <summary>
        /// Registers the combo with the given container before initialising it.
        /// </summary>
        public cboUniqueID(IContainer container)
        {
            container.Add(this);
            InitializeComponent();
        }

        /// <summary>
        /// Marks the combo for product lookups and creates the service client that SetDropDown
        /// needs.
        /// </summary>
        public override void SetWS()
        {
            this.FormTag = (int)ReturnType.Product;
            objwsTran = new wsTran();
            this.DisplayMem = "UniqueID";
            this.ValueMem = "PKID";
        }

        /// <summary>
        /// Writes the chosen ID back only when a dataset is set and RowNo is still in range. The
        /// transaction must also use SingleUniqueID, and the row's StockFlag must be 'O'. For other
        /// rows the selection leaves the dataset unchanged.
        /// </summary>
        private void cboUniqueID_ValueChange(object sender, EventArgs e)
        {
            if (dsTran != null)
            {
                if (dsTran.Detail.Count > RowNo)
                {
                    drDetail dr = dsTran.Detail[RowNo];
                    if (dsTran.Transaction[0].SingleUniqueID && (char)dr["StockFlag"] == 'O')
                    {
                        dr["PKProdUniqueID"] = BrironexConvert.ToInt64(Columns["PKProdUniqueID"].Value);
                        dr["UniqueIDRemarks"] = BrironexConvert.ToString(Columns["Remarks"].Value);
                        dr.FKLotID = BrironexConvert.ToInt64(Columns["FKLotID"].Value);
                        dr["UniqueID"] = BrironexConvert.ToString(Columns["UniqueID"].Value);
                    }
                }
            }

        }


        /// <summary>
        /// Stores the dataset and row for later writes. The service fills a new dsProdUnique only
        /// when the row has a product ID above 0 and IsUniqueIDApplied is set. Otherwise dsTran's
        /// own ProdUniqueMas is cleared, and the new, empty table is bound. If RowNo is out of
        /// range, nothing is bound.
        /// </summary>
        public void SetDropDown(dsPurchase dsTran, int RowNo, long nUID)
        {
            this.dsTran = dsTran;
            this.RowNo = RowNo;
            dtDetail dtTemp = dsTran.Detail;
            drTransaction dr = dsTran.Transaction[0];
            dsProdUnique dsUniqueID = new dsProdUnique();
            if (dtTemp.Count > RowNo)
            {
                drDetail drDtl = dtTemp[RowNo];
                if ((long)drDtl["FKProdID"] > 0 && (bool)drDtl["IsUniqueIDApplied"])
                {
                    objwsTran.wsGetUniqueID(dsUniqueID, dr.FKSeriesID, (long)drDtl["FKProdID"], (long)drDtl["FKLocationID"], nUID, (long)drDtl["SrNo"], dr.EntryDate);
                }
                else
                {
                    dsTran.ProdUniqueMas.Clear();
                }
                base.SelectedValueIsInt = false;
                base.SetData(dsUniqueID.ProdUniqueMas, "UniqueID", "UniqueID");
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Turns off row dividers and hooks ValueChange, so every constructor path gets the
        /// write-back handler.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.RowDivider.Style = LineStyleEnum.None;
            base.ValueChange += new MyEventHandlerOnValueChange(this.cboUniqueID_ValueChange);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }

}
