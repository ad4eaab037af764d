/*
 * Offers a Yes/No/Ask choice that stores the codes "Y", "N" or "A". The entries put the code first
 * and the label second, so the value comes from column 0 and the display from column 1, the
 * reverse of the other lists here. The list is filled only while it is empty.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Trekker07.Custom_Controls
{
    public class cboAutoFeedInPendingOrder : BaseForms.BrironexComboBox
    {
        private System.ComponentModel.IContainer components;

        public cboAutoFeedInPendingOrder()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Painting is passed straight to the base combo box with nothing added.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }

        public override void SetDropDown()
        {
            // Filling only when ListCount is zero keeps a second SetDropDown call from adding the
            // three rows again.
            if (this.ListCount == 0)
            {
                this.DataMode = C1.Win.C1List.DataModeEnum.AddItem;

                this.AddItem("Y;Yes");
                this.AddItem("N;No");
                this.AddItem("A;Ask");
                this.ValueMember = this.Splits[0].DisplayColumns[0].Name;
                this.DisplayMember = this.Splits[0].DisplayColumns[1].Name;
                // "Column 0" is the code column ("Y"), so only the labels stay visible.
                this.Splits[0].DisplayColumns["Column 0"].Visible = false;
                this.ColumnHeaders = false;
                base.SelectedValueIsInt = false;
                AfterSetDropDown();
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Name = "cboAutoFeedInPendingOrder";
        }
    }
}
