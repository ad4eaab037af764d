/*
 * Combo box listing job work entries by EntryNo, with PKInvID as the value. Callers set FKPartyID,
 * JobStatus, FKID and FKSeriesID, and these filter the wsGetJobWorkData call in SetDropDown.
 * SetDropDown uses the service that SetWS creates, so SetWS must have run first. Each reload tries
 * to keep the previous selection.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BaseForms;
using GeneralClass;

namespace Trekker07.Custom_Controls
{
    public class cboJobWork : BrironexComboBox
    {
        private wsTrekkerWinServices.wsJobWork objJobWork;

        /// <summary>
        /// These public filter fields are read on every SetDropDown, so changing them affects only
        /// the next reload.
        /// </summary>
        public long FKPartyID;
        public char JobStatus;
        public Int64 FKID, FKSeriesID;

        private IContainer components;

        public cboJobWork()
        {
            InitializeComponent();
        }

        public cboJobWork(int x, int y, int width, int height, string Name, int TabIndex, Boolean TabStop)
        {
            InitializeComponent();
            SetProperties(x, y, width, height, Name, TabIndex, TabStop);
        }

        public override void SetWS()
        {
            objJobWork = new wsTrekkerWinServices.wsJobWork();

            DisplayMem = "EntryNo";
            ValueMem = "PKInvID";
        }

        public override void SetDropDown()
        {
            base.SetDropDown();
            // Saves the current selection as a number before the list is replaced.
            OldValue = BrironexConvert.ToInt64(SelectedValue);
            dtList = objJobWork.wsGetJobWorkData(FKPartyID, JobStatus, FKID, FKSeriesID);
            GetddList();
            // The selection is cleared after the reload and set back only when the old value is
            // positive. For example, an old value of 57 is assigned again, while an old value of 0
            // leaves the box empty.
            this.SelectedIndex = -1;

            if (OldValue > 0)
            {
                this.SelectedValue = OldValue;
            }
            SelectedValueIsInt = false;
        }



        #region " Windows Form Designer generated code "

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
            this.Name = "cboJobWork";
        }

        #endregion
    }
}
