/*
 * Wraps a cboLRNo combo inside the host's ComboBoxRibbon and exposes its date range. Each
 * constructor adds a new cboLRNo to the ribbon's Controls, applies name, label and widths through
 * the base, and then marks the inner combo's selected value as non-integer. DateFrom and DateUpto
 * read and write straight through to the inner combo, so the host keeps no copy of its own.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.OleDb;
using C1.Win.C1List;
using BrironexControls;

namespace Trekker07.Custom_Controls
{
    public class cboLRNoHost : BrironexControls.BrironexComboBoxHost
    {
        private System.ComponentModel.IContainer components;

        #region Initialisation

        public cboLRNoHost(string Name, string Label,int LabelWidth,int ComboBoxWidth,bool Visible): base()
        {
            ((ComboBoxRibbon)this.Control).Controls.Add(new cboLRNo());

            // The inner combo is later fetched at index 1 of the ribbon's Controls, so this relies
            // on the added cboLRNo landing in that slot, after whatever the ribbon already holds
            // at index 0.
            base.SetProperties(Name, Label,LabelWidth,ComboBoxWidth,Visible,0);
        ((BrironexComboBox)((ComboBoxRibbon)this.Control).Controls[1]).SelectedValueIsInt = false;
        }
        /// <summary>
        /// Same as the other constructor with Visible fixed to true.
        /// </summary>
        public cboLRNoHost(string Name, string Label, int LabelWidth, int ComboBoxWidth) : base()
        {
            ((ComboBoxRibbon)this.Control).Controls.Add(new cboLRNo());
            base.SetProperties(Name, Label, LabelWidth, ComboBoxWidth, true, 0);
         ((BrironexComboBox)((ComboBoxRibbon)this.Control).Controls[1]).SelectedValueIsInt =false;
        }

        /// <summary>
        /// The cast requires the control at index 1 to be a cboLRNo, as both constructors arrange;
        /// both date properties share this rule.
        /// </summary>
        public DateTime DateFrom
        {
            get { return ((cboLRNo)((ComboBoxRibbon)this.Control).Controls[1]).DateFrom; }
            set {((cboLRNo)((ComboBoxRibbon)this.Control).Controls[1]).DateFrom = value; }
        }

        public DateTime DateUpto
        {
            get {return ((cboLRNo)((ComboBoxRibbon)this.Control).Controls[1]).DateUpto; }
            set {((cboLRNo)((ComboBoxRibbon)this.Control).Controls[1]).DateUpto = value; }
        }



        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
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

        #endregion Designer Code
    }
}
