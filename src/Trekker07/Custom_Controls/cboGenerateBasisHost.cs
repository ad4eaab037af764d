/*
 * Puts a cboGenerateBasis combo box inside a ribbon host so it can sit on a ribbon next to a
 * caption. Each constructor first adds a new cboGenerateBasis to the host's ComboBoxRibbon child
 * controls. It then passes the name, label text, label width, combo width and visibility to
 * SetProperties.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using GeneralClass;


namespace Trekker07.Custom_Controls
{
    public class cboGenerateBasisHost : BrironexControls.BrironexComboBoxHost
    {
        private IContainer components;

        /// <summary>
        /// Same as the five-argument constructor with Visible fixed to true.
        /// </summary>
        public cboGenerateBasisHost(String Name, String Label, int LabelWidth, int ComboBoxWidth)
        {
            ((BrironexControls.ComboBoxRibbon)this.Control).Controls.Add(new cboGenerateBasis());
            this.SetProperties(Name, Label, LabelWidth, ComboBoxWidth, true);
        }

        public cboGenerateBasisHost(String Name, String Label, int LabelWidth, int ComboBoxWidth, Boolean Visible)
        {
            ((BrironexControls.ComboBoxRibbon)this.Control).Controls.Add(new cboGenerateBasis());
            this.SetProperties(Name, Label, LabelWidth, ComboBoxWidth, Visible);
        }

        protected override void Dispose(bool disposing)
        {
            // The container is released only on an explicit Dispose call, not from the finalizer
            // path, and only when it has been created.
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
