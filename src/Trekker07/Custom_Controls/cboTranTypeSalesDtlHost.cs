/*
 * Defines a labelled host for a cboTranTypeSalesDtl combo. Each constructor adds a new combo to
 * the host's inner control and then passes the name, caption and widths to the base SetProperties.
 * TranAlias and GetSelectedValues work on that combo. TranAlias reaches it by child index, and
 * GetSelectedValues reads the current row through the host's Columns.
 */
using System.ComponentModel;
using System.Windows.Forms;
using BrironexControls;
using GeneralClass;

namespace Trekker07.Custom_Controls
{
    public class cboTranTypeSalesDtlHost : BrironexComboBoxHost
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Passes TranAlias through to the hosted combo. The combo is looked up at child index 1 of
        /// the inner control, not index 0, and the cast throws if a different control sits there.
        /// </summary>
        public string TranAlias
        {
            get{ return ((cboTranTypeSalesDtl)this.Control.Controls[1]).TranAlias;}
            set{ ((cboTranTypeSalesDtl)this.Control.Controls[1]).TranAlias = value; }
        }
        /// <summary>
        /// Adds the combo, then calls SetProperties with Visible forced to true and a trailing 0.
        /// </summary>
        public cboTranTypeSalesDtlHost(string Name, string Label, int LabelWidth, int ComboBoxWidth)
        {
            this.Control.Controls.Add(new cboTranTypeSalesDtl());
            base.SetProperties(Name, Label, LabelWidth, ComboBoxWidth, true, 0);
        }

        public cboTranTypeSalesDtlHost(string Name, string Label, int LabelWidth, int ComboBoxWidth,bool Visible)
        {
            this.Control.Controls.Add(new cboTranTypeSalesDtl());
            base.SetProperties(Name, Label, LabelWidth, ComboBoxWidth, Visible, 0);
        }

        /// <summary>
        /// Calls the base implementation and discards its result. It then packs five values from
        /// the current row: columns 2 and 3 as strings, and columns 5, 6 and 7 as booleans. Columns
        /// 0, 1 and 4 are not returned.
        /// </summary>
        public override object[] GetSelectedValues()
        {
            base.GetSelectedValues();
            object[] obj;
            obj = new object[5];
            obj[0] = BrironexConvert.ToString(this.Columns[2].Value);
            obj[1] = BrironexConvert.ToString(this.Columns[3].Value);
            obj[2] = BrironexConvert.ToBoolean(this.Columns[5].Value);
            obj[3] = BrironexConvert.ToBoolean(this.Columns[6].Value);
            obj[4] = BrironexConvert.ToBoolean(this.Columns[7].Value);
            return obj;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
