/*
 * A hidden drop-down listing advance-adjustment entries from the AdvanceAdjList table of a
 * dsPurchase dataset that the caller supplies. SetDropDown binds it by EntryNo, hides the key
 * columns, formats the entry date and applies column order and captions.
 */
using System.ComponentModel;
using BrironexDataControls.DataSets;
using System.Windows.Forms;

namespace Trekker07.Custom_Controls
{
    public class ddAdvanceAdj : BaseForms.BrironexDropDown
    {
        /// <summary>
        /// Must be assigned before SetDropDown runs, because binding reads dsInvoice.AdvanceAdjList
        /// directly.
        /// </summary>
        public dsPurchase dsInvoice;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public ddAdvanceAdj()
        {
            InitializeComponent();
            this.Name = "ddAdvAdj";
            this.Size = new System.Drawing.Size(512, 150);
            // Starts hidden; the host shows it when the drop-down is needed.
            this.Visible = false;
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }
        public override void SetDropDown()
        {
            // Binding by the table name within the dataset keeps the list tied to dsInvoice, so
            // changes to that table appear here.
            this.SetDataBinding(dsInvoice, dsInvoice.AdvanceAdjList.TableName, false);
            this.DisplayMember = "EntryNo";
            this.ValueMember = "EntryNo";
            // PKID, FKSeriesID and SrNo stay in the data but are hidden from the user.
            this.DisplayColumns["PKID"].Visible = false;
            this.DisplayColumns["FKSeriesID"].Visible = false;
            this.DisplayColumns["SrNo"].Visible = false;
            // Entry dates use the system-wide date format instead of the grid default.
            this.Columns["EntryDate"].NumberFormat = SystemClass.General.objSystemDef.DateFormat;
            this.FillOnKeyPress = false;
            // The constructor sets a non-empty Name, so the column order is applied unless a
            // caller clears Name.
            if (this.Name != "")
                BaseForms.UIGeneral.SetColumnSequence(this);
            if (SystemClass.General.objSystemDef.UseCaptionMaster)
                BaseForms.UIGeneral.SetDropdownCaption(this);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer container on an explicit dispose, then the base control.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
