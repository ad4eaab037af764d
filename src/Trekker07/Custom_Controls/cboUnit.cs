/*
 * Supplies the unit choices for an item. The parameterless SetDropDown builds two rows from the
 * system-wide unit names. The product overloads load the product's own Unit1 and Unit2 and, in
 * rate-column cases, add extra units 3 to 9 from system settings. Each row holds a one-character
 * Unit code, a description, a "RateFactor:n" text and a rate flag. The description is both shown
 * and used as the value. SetRow picks a row by its Unit code, so a list must be bound before
 * SetRow is called.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1TrueDBGrid;
using GeneralClass;
using BaseForms;
using wsTrekkerWinServices;
using BrironexControls;

namespace Trekker07.Custom_Controls
{
    public class cboUnit : BaseForms.BrironexDropDown
    {
        private System.ComponentModel.IContainer components = null;
        public cboUnit()
        {
            InitializeComponent();
        
        }
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }
        /// <summary>
        /// Builds a fixed two-row list. A blank system unit name falls back to "Unit1" or "Unit2".
        /// Both rows get "RateFactor:1", and RateUnit is left empty.
        /// </summary>
        public override void SetDropDown()
        {
            this.Text = "";
            DataTable dt = new DataTable();
            // The single-character code is what SetRow filters on; the other columns are hidden
            // below.
            dt.Columns.Add("Unit", typeof(char));
            dt.Columns.Add("UnitDesc", typeof(string));
            dt.Columns.Add("RateFactor", typeof(string));
            dt.Columns.Add("RateUnit", typeof(string));
            DataRow dr = dt.NewRow();
            dr["Unit"] = '1';
            dr["UnitDesc"] = SystemClass.General.objSystemDef.Unit1 == "" ? "Unit1" : SystemClass.General.objSystemDef.Unit1;
            // String concatenation turns the number into text, giving "RateFactor:1".
            dr["RateFactor"] = "RateFactor:" + 1;
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr["Unit"] = '2';
            dr["UnitDesc"] = SystemClass.General.objSystemDef.Unit2 == "" ? "Unit2" : SystemClass.General.objSystemDef.Unit2;
            dr["RateFactor"] = "RateFactor:" + 1;
            dt.Rows.Add(dr);
            // Binds through DataSource, whereas the product overload uses SetDataBinding.
            this.DataSource = dt;
            this.DisplayMember = "UnitDesc";
            // The value member is the description, not the code. Selecting the second row
            // therefore yields the unit's name, not '2'.
            this.ValueMember = "UnitDesc";
            this.MinimumSize = new System.Drawing.Size(50, 50);
            this.DisplayColumns["UnitDesc"].AutoSize();
            this.DisplayColumns["Unit"].Visible = false;
            this.DisplayColumns["UnitDesc"].Visible = true;
            this.DisplayColumns["RateFactor"].Visible = false;
            this.DisplayColumns["RateUnit"].Visible = false;

        }
        /// <summary>
        /// Asks for extra units only when the parent grid's current column is bound to
        /// "RateUnitDesc". Editing any other column gives just the product's Unit1 and Unit2.
        /// </summary>
        public void SetDropDown(Int64 ProdID, BrironexTrueDbGridNew ParentGrid)
        {
            bool bExtraUnits = false;
            if (ParentGrid.Splits[0].DisplayColumns[ParentGrid.Col].DataColumn.DataField == "RateUnitDesc")
            {
                bExtraUnits = true;
            }
            SetDropDown(ProdID, bExtraUnits);
        }

        /// <summary>
        /// Clears the text and loads the product. If the service returns no table or no row,
        /// nothing is rebound, and the previous list stays. Unit1 and Unit2 are added only when not
        /// blank. For example, a product with Unit1 "Pcs" and a blank Unit2 yields one row.
        /// </summary>
        public void SetDropDown(Int64 ProdID, bool ExtraUnits)
        {
            wsProduct objwsProduct = new wsProduct();
            this.Text = "";
            DataSet ds = objwsProduct.wsGetProductMain(ProdID);
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                DataTable dt = new DataTable();
                dt.Columns.Add("Unit", typeof(char));
                dt.Columns.Add("UnitDesc", typeof(string));
                dt.Columns.Add("RateFactor", typeof(string));
                dt.Columns.Add("RateUnit", typeof(string));
                DataRow dr = null;
                if (BrironexConvert.ToString(ds.Tables[0].Rows[0]["Unit1"]) != "")
                {
                    dr = dt.NewRow();
                    dr["Unit"] = '1';
                    dr["UnitDesc"] = BrironexConvert.ToString(ds.Tables[0].Rows[0]["Unit1"]);
                    dr["RateFactor"] = "RateFactor:" + 1;
                    dt.Rows.Add(dr);
                }

                if (BrironexConvert.ToString(ds.Tables[0].Rows[0]["Unit2"]) != "")
                {
                    dr = dt.NewRow();
                    dr["Unit"] = '2';
                    dr["UnitDesc"] = BrironexConvert.ToString(ds.Tables[0].Rows[0]["Unit2"]);
                    dr["RateFactor"] = "RateFactor:" + 1;
                    dt.Rows.Add(dr);
                }

                // Extra units need both the caller's flag and the system RateOnColourBasis
                // setting.
                if (ExtraUnits && SystemClass.General.objSystemDef.RateOnColourBasis == true)
                {
                    // Row 3 needs three things: UseCaseLotForExtRate on, a non-blank UnitCaseLot
                    // name, and a positive product CaseLot. A CaseLot of 12 gives "RateFactor:12".
                    Decimal CaseLot = BrironexConvert.ToDecimal(ds.Tables[0].Rows[0]["CaseLot"]);
                    if (SystemClass.General.objSystemDef.UseCaseLotForExtRate &&
                        SystemClass.General.objSystemDef.UnitCaseLot != ""
                        && CaseLot > 0)
                    {
                        dr = dt.NewRow();
                        dr["Unit"] = '3';
                        dr["UnitDesc"] = SystemClass.General.objSystemDef.UnitCaseLot;
                        dr["RateFactor"] = "RateFactor:" + BrironexConvert.ToString(CaseLot);
                        dr["RateUnit"] = SystemClass.General.objSystemDef.RateFlagRateUnitCaseLot;
                        dt.Rows.Add(dr);
                    }
                    // Units 4 to 9 come from system settings, not the product. Each is added when
                    // its name is not blank, with its own rate factor and rate flag.
                    if (SystemClass.General.objSystemDef.Unit4 != "")
                    {
                        dr = dt.NewRow();
                        dr["Unit"] = '4';
                        dr["UnitDesc"] = SystemClass.General.objSystemDef.Unit4;
                        dr["RateFactor"] = "RateFactor:" + BrironexConvert.ToString(SystemClass.General.objSystemDef.Unit4RateFactor);
                        dr["RateUnit"] = SystemClass.General.objSystemDef.RateFlagRateUnit4;
                        dt.Rows.Add(dr);
                    }
                    if (SystemClass.General.objSystemDef.Unit5 != "")
                    {
                        dr = dt.NewRow();
                        dr["Unit"] = '5';
                        dr["UnitDesc"] = SystemClass.General.objSystemDef.Unit5;
                        dr["RateFactor"] = "RateFactor:" + BrironexConvert.ToString(SystemClass.General.objSystemDef.Unit5RateFactor);
                        dr["RateUnit"] = SystemClass.General.objSystemDef.RateFlagRateUnit5;
                        dt.Rows.Add(dr);
                    }
                    if (SystemClass.General.objSystemDef.Unit6 != "")
                    {
                        dr = dt.NewRow();
                        dr["Unit"] = '6';
                        dr["UnitDesc"] = SystemClass.General.objSystemDef.Unit6;
                        dr["RateFactor"] = "RateFactor:" + BrironexConvert.ToString(SystemClass.General.objSystemDef.Unit6RateFactor);
                        dr["RateUnit"] = SystemClass.General.objSystemDef.RateFlagRateUnit6;
                        dt.Rows.Add(dr);
                    }
                    if (SystemClass.General.objSystemDef.Unit7 != "")
                    {
                        dr = dt.NewRow();
                        dr["Unit"] = '7';
                        dr["UnitDesc"] = SystemClass.General.objSystemDef.Unit7;
                        dr["RateFactor"] = "RateFactor:" + BrironexConvert.ToString(SystemClass.General.objSystemDef.Unit7RateFactor);
                        dr["RateUnit"] = SystemClass.General.objSystemDef.RateFlagRateUnit7;
                        dt.Rows.Add(dr);
                    }
                    if (SystemClass.General.objSystemDef.Unit8 != "")
                    {
                        dr = dt.NewRow();
                        dr["Unit"] = '8';
                        dr["UnitDesc"] = SystemClass.General.objSystemDef.Unit8;
                        dr["RateFactor"] = "RateFactor:" + BrironexConvert.ToString(SystemClass.General.objSystemDef.Unit8RateFactor);
                        dr["RateUnit"] = SystemClass.General.objSystemDef.RateFlagRateUnit8;
                        dt.Rows.Add(dr);
                    }
                    if (SystemClass.General.objSystemDef.Unit9 != "")
                    {
                        dr = dt.NewRow();
                        dr["Unit"] = '9';
                        dr["UnitDesc"] = SystemClass.General.objSystemDef.Unit9;
                        dr["RateFactor"] = "RateFactor:" + BrironexConvert.ToString(SystemClass.General.objSystemDef.Unit9RateFactor);
                        dr["RateUnit"] = SystemClass.General.objSystemDef.RateFlagRateUnit9;
                        dt.Rows.Add(dr);
                    }
                }
                // Rebinds to the newly built table, replacing any earlier list.
                this.SetDataBinding(dt, dt.TableName);
                this.DisplayMember = "UnitDesc";
                this.ValueMember = "UnitDesc";
                this.MinimumSize = new System.Drawing.Size(50, 50);
                this.DisplayColumns["UnitDesc"].AutoSize();
                this.DisplayColumns["Unit"].Visible = false;
                this.DisplayColumns["UnitDesc"].Visible = true;
                this.DisplayColumns["RateFactor"].Visible = false;
                this.DisplayColumns["RateUnit"].Visible = false;
            }

        }
        /// <summary>
        /// Calls the product overload once per detail row with extra units on. Each call rebinds,
        /// so the list ends up holding the units for the last row's product. An empty table falls
        /// back to the two default units.
        /// </summary>
        public void SetColumnValues(DataTable dtDetail)
        {
            if (dtDetail.Rows.Count > 0)
            {
                foreach (DataRow dr in dtDetail.Rows)
                {
                    this.SetDropDown(BrironexConvert.ToInt64(dr["FKProdID"]), true);
                }
            }
            else
            {
                this.SetDropDown();
            }
        }

        /// <summary>
        /// Filters the bound table on the code, for example "Unit='4'", and moves to that row's
        /// index. If the code is not present, it moves to row 0.
        /// </summary>
        public void SetRow(char Unit)
        {
            DataTable dt = (DataTable)DataSource;
            DataRow[] dr = dt.Select("Unit='" + Unit + "'");
            if (dr.Length > 0)
                this.Row = dt.Rows.IndexOf(dr[0]);
            else
                this.Row = 0;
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
        /// Sets single dark-gray row dividers inside the BeginInit/EndInit pair.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(cboUnit));
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            this.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.RowDivider.Style = C1.Win.C1TrueDBGrid.LineStyleEnum.Single;
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
