/*
 * A Windows Forms dialog that shows a remark and collects changes to it. When it is not opened for
 * a cancellation and editing is allowed, one enlarged box edits the whole remark and OK returns it
 * in Remarks. Otherwise the text before the first 'Ê' separator is shown read-only, the text after
 * it is editable below, and Save joins both parts, sets EditRemarks and sends the joined remark
 * through wsInserRemark.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace BaseForms {
	public class frmRemarks : BrironexForm {
		long FKID, FKSeriesID, FKFormID;
		bool IsFromCancel; public BrironexControls.BrironexButton btnCancel;
		System.ComponentModel.IContainer components=null; public BrironexControls.BrironexButton btnOK;
		BrironexControls.BrironexRichTextBox rtbRemarks, rtbRemarksEdit;
  
		public string Remarks="", EditRemarks="";
		bool AllowEdit =true;

		/// <summary>
		/// This constructor skips CreateControls, so no Shown handler is attached and both boxes
		/// stay empty.
		/// </summary>
		public frmRemarks() {
			this.InitializeComponent();
		}

        public frmRemarks(long FKID, long FKseriesID, long FKFormID, string Remarks, bool AllowEdit) {
			this.FKID =  FKID; FKSeriesID=FKseriesID;  this.FKFormID = FKFormID; 
			this.Remarks = Remarks; this.AllowEdit = AllowEdit ;

			InitializeComponent(); CreateControls();
		}
		public frmRemarks(long FKID, long FKseriesID, long FKFormID, string Remarks, 
			bool AllowEdit, bool IsFromCancel, bool AllowSave) {
			this.FKID =  FKID; FKSeriesID=FKseriesID;  this.FKFormID = FKFormID; 
			this.Remarks = Remarks; this.AllowEdit = AllowEdit; this.IsFromCancel = IsFromCancel;

			InitializeComponent(); CreateControls();
			if (!AllowSave) btnOK.Visible = false;
		}

		void CreateControls() {
			this.Shown += new EventHandler(this.frmRemarks_Shown);

			// The same mode test appears in frmRemarks_Shown and btnOK_Click, so all three must
			// change together.
			if (!IsFromCancel && AllowEdit) {
				// Every separator is removed, so "oldÊnew" becomes "oldnew".
				if (Remarks.IndexOf('Ê') >=0)
					Remarks = Remarks.Replace(GeneralClass.BrironexConvert.ToString('Ê'), "");

				// The upper box runs from y 5 to 230 and so covers the lower box, which starts at
				// y 120.
				rtbRemarks.Height = 225;
				rtbRemarksEdit.SendToBack();
				rtbRemarksEdit.Enabled = false;

				btnOK.Text = "O&K";
				rtbRemarks.Text = Remarks;
				return;
			}

			rtbRemarks.ReadOnly = true; btnOK.Text="&Save";

            if (Remarks.IndexOf('Ê') >= 0) {
                // The text is split at the first separator, so "aÊbÊc" shows "a" above and "bÊc"
                // below.
                rtbRemarksEdit.Text = Remarks.Substring(Remarks.IndexOf('Ê')+1);
                rtbRemarks.Text = Remarks.Substring(0, Remarks.IndexOf('Ê'));
            }
			else
				rtbRemarks.Text = Remarks;
		}

		private void frmRemarks_Shown(object sender, EventArgs e) {
			if (!IsFromCancel && AllowEdit) rtbRemarks.Focus();
			else {
				rtbRemarksEdit.Focus();
                if (IsFromCancel) this.Text = "Reason of Cancellation";
			}
		}

		private void btnCancel_Click(object sender, System.EventArgs e) {
			// Remarks keeps the value passed in, so callers cannot tell Cancel apart by Remarks
			// alone.
			EditRemarks = ""; this.Close();
		}

        public void btnOK_Click(object sender, System.EventArgs e) {
			if (!IsFromCancel && AllowEdit) Remarks = rtbRemarks.Text;
			else {
                Remarks = rtbRemarks.Text + "Ê" + rtbRemarksEdit.Text;
				EditRemarks = this.rtbRemarksEdit.Text;
				new wsTrekkerWinServices.wsBase().wsInserRemark(this.FKSeriesID, this.FKID, this.FKFormID, this.Remarks);
            }

			this.rtbRemarks.Text = "";  this.rtbRemarksEdit.Text = "";

                this.Close();
		}

		protected override void Dispose( bool disposing ) { if( disposing ) if(components != null) components.Dispose(); base.Dispose( disposing ); }

		private void InitializeComponent() {
            this.components = new Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRemarks));
            this.rtbRemarks = new BrironexControls.BrironexRichTextBox();
            this.btnCancel = new BrironexControls.BrironexButton(this.components);
            this.btnOK = new BrironexControls.BrironexButton(this.components);
            this.rtbRemarksEdit = new BrironexControls.BrironexRichTextBox();
            this.SuspendLayout();
            // 
            // rtbRemarks
            // 
            this.rtbRemarks.Location = new System.Drawing.Point(5, 5);
            this.rtbRemarks.Name = "rtbRemarks";
            this.rtbRemarks.Size = new System.Drawing.Size(450, 110);
            this.rtbRemarks.TabIndex = 0;
            this.rtbRemarks.Text = "";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(235, 239);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(66, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(163, 239);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(66, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "O&K";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // rtbRemarksEdit
            // 
            this.rtbRemarksEdit.Location = new System.Drawing.Point(5, 120);
            this.rtbRemarksEdit.Name = "rtbRemarksEdit";
            this.rtbRemarksEdit.Size = new System.Drawing.Size(450, 110);
            this.rtbRemarksEdit.TabIndex = 3;
            this.rtbRemarksEdit.Text = "";
            // 
            // frmRemarks
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(459, 265);
            this.Controls.Add(this.rtbRemarksEdit);
            this.Controls.Add(this.rtbRemarks);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.Name = "frmRemarks";
            this.Text = "Remarks";
            this.ResumeLayout(false);
        }
	}
}
