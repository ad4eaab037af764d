/*
 * A fixed list of twelve alignment choices built in memory, with no service or master form behind
 * it. SetDropDown fills a two-column table that maps integer codes 0 to 11 to labels such as "Left
 * Top" or "Just Bottom". The grid stores the code and shows the label.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace Trekker07.Custom_Controls
{
    /// <summary>
    /// Summary description for ddAlignment.
    /// </summary>
    public class ddAlignment : BaseForms.BrironexDropDown
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The control starts hidden and has its own name and size before any data is bound.
        /// </summary>
        public ddAlignment()
        {
            InitializeComponent();
            this.Name = "ddAlignment";
            this.Size = new System.Drawing.Size(124, 118);
            this.Visible = false;
        }

        public override void SetDropDown()
        {
            // A new table is built on each SetDropDown call, so the list always holds exactly
            // these twelve rows.
            BrironexDataControls.BrironexDataTable dtAlignment = new BrironexDataControls.BrironexDataTable();
            dtAlignment.TableName="dtAlignment";
            // The code column is Int32, so the stored values are integers, not text.
            dtAlignment.Columns.Add("ValueMember",typeof(System.Int32));
            dtAlignment.Columns.Add("DisplayMember",typeof(System.String));
            DataRow dr=dtAlignment.NewRow();
            // The codes run in steps of three per row: left, centre and right for top (0 to 2),
            // middle (3 to 5) and bottom (6 to 8).
            dr["DisplayMember"]="Left Top";
            dr["ValueMember"]=0;
            dtAlignment.Rows.Add(dr);
            dr=dtAlignment.NewRow();
            dr["DisplayMember"]="Centre Top";
            dr["ValueMember"]=1;
            dtAlignment.Rows.Add(dr);
            dr=dtAlignment.NewRow();
            dr["DisplayMember"]="Right Top";
            dr["ValueMember"]=2;
            dtAlignment.Rows.Add(dr);
            dr=dtAlignment.NewRow();
            dr["DisplayMember"]="Left Middle";
            dr["ValueMember"]=3;
            dtAlignment.Rows.Add(dr);
            dr=dtAlignment.NewRow();
            dr["DisplayMember"]="Centre Middle";
            dr["ValueMember"]=4;
            dtAlignment.Rows.Add(dr);
            dr=dtAlignment.NewRow();
            dr["DisplayMember"]="Right Middle";
            dr["ValueMember"]=5;
            dtAlignment.Rows.Add(dr);
            dr=dtAlignment.NewRow();
            dr["DisplayMember"]="Left Bottom";
            dr["ValueMember"]=6;
            dtAlignment.Rows.Add(dr);
            dr=dtAlignment.NewRow();
            dr["DisplayMember"]="Centre Bottom";
            dr["ValueMember"]=7;
            dtAlignment.Rows.Add(dr);
            dr=dtAlignment.NewRow();
            dr["DisplayMember"]="Right Bottom";
            dr["ValueMember"]=8;
            dtAlignment.Rows.Add(dr);
            dr = dtAlignment.NewRow();
            // Codes 9 to 11 cover the "Just" choices and follow the nine grid positions.
            dr["DisplayMember"] = "Just Top";
            dr["ValueMember"] = 9;
            dtAlignment.Rows.Add(dr);
            dr = dtAlignment.NewRow();
            dr["DisplayMember"] = "Just Middle";
            dr["ValueMember"] = 10;
            dtAlignment.Rows.Add(dr);
            dr = dtAlignment.NewRow();
            dr["DisplayMember"] = "Just Bottom";
            dr["ValueMember"] = 11;
            dtAlignment.Rows.Add(dr);
            // The in-memory table is bound directly, not through a dataset or service.
            this.DataSource=dtAlignment;
            this.DisplayMember="DisplayMember";
            this.ValueMember="ValueMember";
            // With ValueTranslate on, a cell holding 4 is shown as "Centre Middle" rather than the
            // number.
            this.ValueTranslate=true;
            this.ExtendRightColumn=true;
            // The numeric column is hidden and headers are turned off, so only the labels appear.
            this.DisplayColumns["ValueMember"].Visible=false;
            this.ColumnHeaders=false;
        }

        /// <summary>
        /// Left empty so that asking this list to open a master form does nothing.
        /// </summary>
        public override void OpenMasterForm()
        {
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
            // Disposes the designer container on an explicit dispose, then the base class.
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
