using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace BrironexControls
{
    /// <summary>
    /// Base of the program's dialogs. It carries the small detail button at the top right
    /// (btnDetail) that drops down the detail tool strip (tsDetail) with the Save Layout command,
    /// which calls the overridable SaveLayout with the form's controls.
    /// </summary>
    public class BrironexForm : Form
    {
        /// <summary>
        /// Hidden until Load, where it is shown for forms that override SaveLayout; a form may
        /// show it itself or move it into one of its panels.
        /// </summary>
        protected Button btnDetail;
        /// <summary>
        /// Hidden strip below btnDetail; a click on btnDetail shows or hides it.
        /// </summary>
        protected BrironexToolStrip tsDetail;
        private ToolStripButton tsbSaveLayout;

        public BrironexForm()
        {
            btnDetail = new Button();
            btnDetail.Name = "btnDetail";
            btnDetail.Text = "...";
            btnDetail.Size = new Size(21, 26);
            btnDetail.Location = new Point(ClientSize.Width - 27, 9);
            btnDetail.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnDetail.TabStop = false;
            btnDetail.Visible = false;
            btnDetail.Click += new EventHandler(btnDetail_Click);

            tsbSaveLayout = new ToolStripButton("Save Layout");
            tsbSaveLayout.Name = "tsbSaveLayout";
            tsbSaveLayout.Click += new EventHandler(tsbSaveLayout_Click);

            tsDetail = new BrironexToolStrip();
            tsDetail.Name = "tsDetail";
            tsDetail.Dock = DockStyle.None;
            tsDetail.GripStyle = ToolStripGripStyle.Hidden;
            tsDetail.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            tsDetail.Items.Add(tsbSaveLayout);
            tsDetail.Location = new Point(btnDetail.Left - 34, 35);
            tsDetail.Visible = false;

            Controls.Add(tsDetail);
            Controls.Add(btnDetail);
        }

        /// <summary>
        /// Saves the layout of the given controls (the form's own collection when called from
        /// tsDetail). The base keeps nothing; forms with saved layouts override it.
        /// </summary>
        public virtual void SaveLayout(Control.ControlCollection conCollection)
        {
        }

        protected override void OnLoad(EventArgs e)
        {
            // The designer sizes the form after this base constructor, so the button is put at the
            // top right again here, unless the form has moved it into one of its panels.
            if (btnDetail.Parent == this)
            {
                btnDetail.Location = new Point(ClientSize.Width - 27, 9);
                tsDetail.Location = new Point(btnDetail.Left - 34, 35);
            }
            MethodInfo mi = GetType().GetMethod("SaveLayout", new Type[] { typeof(Control.ControlCollection) });
            if (mi != null && mi.DeclaringType != typeof(BrironexForm))
                btnDetail.Visible = true;
            base.OnLoad(e);
        }

        private void btnDetail_Click(object sender, EventArgs e)
        {
            tsDetail.Visible = !tsDetail.Visible;
            if (tsDetail.Visible)
                tsDetail.BringToFront();
        }

        private void tsbSaveLayout_Click(object sender, EventArgs e)
        {
            tsDetail.Visible = false;
            SaveLayout(Controls);
        }
    }
}
