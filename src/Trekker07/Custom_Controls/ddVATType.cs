/*
 * A drop-down control offering three fixed VAT entry types, showing a readable description while
 * binding a two-letter code as its value. SetDropDown builds an in-memory table and binds it; the
 * constructor names the control and creates the component container that Dispose releases.
 */
using System;
using System.Data;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using BaseForms;
namespace Trekker07.Custom_Controls
{
    public class ddVATType : BrironexDropDown
    {
        private System.ComponentModel.IContainer components;

        public ddVATType()
        {
            this.Name = "ddVATType";
            InitializeComponent();
        }
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }
        public override void SetDropDown()
        {
            // Rows appear in the list in the order they are added here.
            DataTable dt = new DataTable();
            dt.Columns.Add("Type", typeof(string));
            dt.Columns.Add("Value", typeof(string));
            DataRow dr1 = dt.NewRow();
            dr1["Type"] = "Purchase Of Capital Goods";
            dr1["Value"] = "CG";
            dt.Rows.Add(dr1);
            dr1 = dt.NewRow();
            dr1["Type"] = "Input Credit Brought Forward";
            dr1["Value"] = "IC";
            dt.Rows.Add(dr1);
            dr1 = dt.NewRow();
            dr1["Type"] = "Input Credit Opening Stock";
            dr1["Value"] = "OS";
            dt.Rows.Add(dr1);

            this.DataSource = dt;
            this.DisplayMember = "Type";
            this.ValueMember = "Value";
            this.DisplayColumns["Type"].Visible = true;
            // The code column stays the ValueMember but is hidden, so picking "Input Credit
            // Opening Stock" shows that text and yields "OS".
            this.DisplayColumns["Value"].Visible = false;
            this.DisplayColumns["Type"].AutoSize();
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
