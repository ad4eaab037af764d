/*
 * Shows a modal message dialog with up to three buttons whose labels come from a chosen button
 * set, and returns a BrironexDialogResult rather than the form's own DialogResult. show or
 * ShowOnlyMessage fills in the text and caption and sets three flags saying which buttons appear.
 * show then sizes the form with SetSize before ShowDialog; inside ShowDialog, Load fixes the
 * button widths and a minimum form width, and Shown places the buttons and may beep. A click
 * passes the button's label to ButtonClick, which maps it to a result, stores it in DialogResults
 * and closes the form so the show call can return it. DiscardButtonClick stores a grid, a row and
 * a data set whose row a Discard click marks or restores.
 */
using System;
using System.Windows.Forms;
using System.Data;
using BrironexControls;
using System.Media;
using GeneralClass;
using SystemClass;

namespace BaseForms
{
    /// <summary>
    /// Summary description for BrironexMessageBox.
    /// </summary>
    public class BrironexMessageBox : BrironexForm
    {
        /// <summary>
        /// Container created in InitializeComponent for the designer-made components; Dispose
        /// releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// btnButton1 is the leftmost or only button and the form's AcceptButton. Its Text, set by
        /// show, is the key that ButtonClick matches.
        /// </summary>
        private BrironexButton btnButton1;
        /// <summary>
        /// btnButton2 and btnButton3 sit to the right of btnButton1; btnButton3 is shown only by
        /// the three-button sets.
        /// </summary>
        private BrironexButton btnButton2;
        private BrironexButton btnButton3;
        private Timer Timer;
        private PictureBox pctIconBox;
        private BrironexRichTextBox txtMsgBoxText;
        private readonly int CharSize = 11;

        /// <summary>
        /// Chooses the button set in show, and each named value sets all three button flags. The
        /// values 2 and 3 are not defined, and a value that matches no case leaves the flags from
        /// the previous call and all labels empty.
        /// </summary>
        public enum BrironexMessageBoxButtons
        {
            OK = 0,
            OKCancel = 1,
            YesNo = 4,
            RetryCancel = 5,
            ContinueDiscard = 6,
            ContinueDiscardAlreadyPurchased = 7,
            Continue = 8,
            ContinueDiscardIssueAvailable = 9,
            OkNoTransaction = 10,
            UpdateUpdateAll = 11,
            ClearReset = 12,
            OrdCancelOrdNo = 13,
            UpdateRemind = 14,
        }

        public enum BrironexMessageBoxIcon
        {
            Asterisk,
            Error,
            Exclamation,
            Hand,
            Information,
            None,
            Question,
            Stop,
            Warning
        }

        /// <summary>
        /// Several names double as button labels: show writes Member.ToString() into a button and
        /// ButtonClick matches the upper-cased label. Renaming OK, Cancel, Yes, No, Retry,
        /// Continue, Discard, AlreadyPurchased, Update, UpdateAll, Clear or Reset therefore changes
        /// both the label and the match.
        /// </summary>
        public enum BrironexDialogResult
        {
            None = 0,
            OK = 1,
            Cancel = 2,
            Retry = 4,
            Yes = 6,
            No = 7,
            Continue = 8,
            Discard = 9,
            AlreadyPurchased = 10,
            IssueAvailable = 11,
            NoTransaction = 12,
            Update = 13,
            UpdateAll = 14,
            Clear = 15,
            Reset = 16
        }


        /// <summary>
        /// dataGrid, drCheck and dsDataSet are stored by DiscardButtonClick and read again when a
        /// Discard button is clicked; while dataGrid is null, a Discard click changes no data.
        /// </summary>
        private BrironexTrueDbGridNew dataGrid;
        private bool retValue = false;
        /// <summary>
        /// Result returned by show and ShowOnlyMessage. It is reset to None by the constructor and
        /// Load, and set by ButtonClick or DiscardButtonClick.
        /// </summary>
        private BrironexDialogResult DialogResults;
        /// <summary>
        /// Say which buttons SetSize and Shown show and lay out; show sets them, ShowOnlyMessage
        /// clears them, and they keep their values between calls on one instance.
        /// </summary>
        private bool IsbtnButton1 = false;
        private bool IsbtnButton2 = false;
        private bool IsbtnButton3 = false;
        private DataRow drCheck;
        private DataSet dsDataSet = new DataSet();


        /// <summary>
        /// Clears the designer placeholder labels of the second and third buttons, so a button the
        /// chosen set leaves unused has no label.
        /// </summary>
        public BrironexMessageBox()
        {
            InitializeComponent();
            btnButton2.Text = "";
            btnButton3.Text = "";
            DialogResults = BrironexDialogResult.None;
        }

        public BrironexMessageBox(bool IsAlreadyPurVisible)
        {
            InitializeComponent();

            btnButton2.Text = "";
            btnButton3.Text = "";
            DialogResults = BrironexDialogResult.None;
        }

        private void BrironexMessageBox_Load(object sender, EventArgs e)
        {
            // Load runs inside ShowDialog, after show has set the caption: the product name
            // stands only where no caption was given.
            if (this.Text.Length == 0)
                this.Text = SystemClass.General.gblstrRGProductName;
            txtMsgBoxText.ReadOnly = true;

            // AutoSize first lets each button grow to fit its label; a button that ends up
            // narrower than 75 is then fixed at 75 wide, so short labels such as OK still get a
            // standard width.
            btnButton1.AutoSize = true;
            btnButton2.AutoSize = true;
            btnButton3.AutoSize = true;

            // Any result set before the dialog opened, such as by DiscardButtonClick, is cleared
            // when Load runs, so show returns None unless a button sets a result.
            DialogResults = BrironexDialogResult.None;


            if (btnButton1.Size.Width < 75)
            {
                btnButton1.AutoSize = false;
                btnButton1.Size = new System.Drawing.Size(75, btnButton1.Size.Height);
            }
            if (btnButton2.Size.Width < 75)
            {
                btnButton2.AutoSize = false;
                btnButton2.Size = new System.Drawing.Size(75, btnButton2.Size.Height);
            }
            if (btnButton3.Size.Width < 75)
            {
                btnButton3.AutoSize = false;
                btnButton3.Size = new System.Drawing.Size(75, btnButton2.Size.Height);
            }

            // The form is made 75 wider than the text box, with 260 as the floor; for example, a
            // 235-wide box gives 310.
            this.Size = new System.Drawing.Size(txtMsgBoxText.Size.Width + 75, this.Size.Height);

            if (this.Size.Width < 260)
            {
                this.Size = new System.Drawing.Size(260, this.Size.Height);
            }

            // Every box gets the information image here, whatever the button set, replacing the
            // help image set in InitializeComponent.
            pctIconBox.Image = global::BaseForms.Properties.Resources.Information___Asterisk;
        }

        /// <summary>
        /// Fills in the text and caption, labels and flags the buttons for the chosen set, sizes
        /// the form and runs it modally. ShowDialog blocks until ButtonClick or another close ends
        /// it, and then DialogResults is returned. text and caption must not be null, because their
        /// Length is read.
        /// </summary>
        public BrironexDialogResult show(string text, string caption, BrironexMessageBoxButtons buttons, System.Windows.Forms.IWin32Window Owner)
        {
            // Labels are cleared first, so a button that the chosen set does not name keeps no
            // text from a previous call.
            btnButton1.Text = "";
            btnButton2.Text = "";
            btnButton3.Text = "";
            if (text.Length == 0)
            {
                txtMsgBoxText.Text = "Data Is Not Proper ";
            }
            else
            {
                txtMsgBoxText.Text = text;
            }

            // An empty caption keeps the current title, cut to 30 characters; Load later puts in
            // the product name if the title is still empty.
            if (caption.Length == 0)
            {
                this.Text = this.Text.Substring(0, Math.Min(this.Text.Length, 30));
            }
            else
            {
                this.Text = caption;
            }

            // Each case sets the labels that ButtonClick will match and which of the three buttons
            // show. A case that does not assign CancelButton keeps the one left by an earlier call
            // on this instance, or btnButton1 on the first call.
            switch (buttons)
            {
                case BrironexMessageBoxButtons.OK:
                    btnButton1.Text = BrironexDialogResult.OK.ToString();
                    IsbtnButton1 = true;
                    IsbtnButton2 = false;
                    IsbtnButton3 = false;
                    break;
                case BrironexMessageBoxButtons.OKCancel:
                    btnButton1.Text = BrironexDialogResult.OK.ToString();
                    btnButton2.Text = BrironexDialogResult.Cancel.ToString();
                    IsbtnButton1 = true;
                    IsbtnButton2 = true;
                    IsbtnButton3 = false;
                    this.CancelButton = btnButton2;
                    break;
                case BrironexMessageBoxButtons.YesNo:
                    IsbtnButton1 = true;
                    IsbtnButton2 = true;
                    IsbtnButton3 = false;
                    btnButton1.Text = BrironexDialogResult.Yes.ToString();
                    btnButton2.Text = BrironexDialogResult.No.ToString();
                    IsbtnButton1 = true;
                    IsbtnButton2 = true;
                    IsbtnButton3 = false;
                    this.CancelButton = btnButton2;
                    break;
                case BrironexMessageBoxButtons.RetryCancel:
                    btnButton1.Text = BrironexDialogResult.Retry.ToString();
                    btnButton2.Text = BrironexDialogResult.Cancel.ToString();
                    IsbtnButton1 = true;
                    IsbtnButton2 = true;
                    IsbtnButton3 = false;
                    this.CancelButton = btnButton2;
                    break;
                case BrironexMessageBoxButtons.ContinueDiscard:
                    btnButton1.Text = BrironexDialogResult.Continue.ToString();
                    btnButton2.Text = BrironexDialogResult.Discard.ToString();
                    IsbtnButton1 = true;
                    IsbtnButton2 = true;
                    IsbtnButton3 = false;
                    this.CancelButton = btnButton2;
                    break;
                case BrironexMessageBoxButtons.ContinueDiscardAlreadyPurchased:
                    btnButton1.Text = BrironexDialogResult.Continue.ToString();
                    btnButton2.Text = BrironexDialogResult.Discard.ToString();
                    btnButton3.Text = BrironexDialogResult.AlreadyPurchased.ToString();
                    IsbtnButton1 = true;
                    IsbtnButton2 = true;
                    IsbtnButton3 = true;
                    this.CancelButton = btnButton2;
                    break;
                case BrironexMessageBoxButtons.ContinueDiscardIssueAvailable:
                    btnButton1.Text = BrironexDialogResult.Continue.ToString();
                    btnButton2.Text = BrironexDialogResult.Discard.ToString();
                    // Fixed labels like this one are matched word for word, upper-cased, in
                    // ButtonClick, so changing the text here needs the same change there.
                    btnButton3.Text = "Issue Available Stock";
                    IsbtnButton1 = true;
                    IsbtnButton2 = true;
                    IsbtnButton3 = true;
                    this.CancelButton = btnButton2;
                    break;
                case BrironexMessageBoxButtons.Continue:
                    btnButton1.Text = BrironexDialogResult.Continue.ToString();
                    IsbtnButton1 = true;
                    IsbtnButton2 = false;
                    IsbtnButton3 = false;
                    break;
                case BrironexMessageBoxButtons.OkNoTransaction:
                    btnButton1.Text = BrironexDialogResult.OK.ToString();
                    // The label carries LockDateMax as day/month/year, with day and month padded
                    // to two digits; btnButton2_Click cuts it back to "No Transaction" before
                    // matching.
                    btnButton2.Text = "No Transaction on " + SystemClass.General.objSystemDef.LockDateMax.Day.ToString().PadLeft(2, '0') + "/" +
                        SystemClass.General.objSystemDef.LockDateMax.Month.ToString().PadLeft(2, '0') + "/" +
                        SystemClass.General.objSystemDef.LockDateMax.Year.ToString();
                    IsbtnButton1 = true;
                    IsbtnButton2 = true;
                    IsbtnButton3 = false;
                    break;
                case BrironexMessageBoxButtons.UpdateUpdateAll:
                    btnButton1.Text = BrironexDialogResult.Update.ToString();
                    btnButton2.Text = BrironexDialogResult.UpdateAll.ToString();
                    btnButton3.Text = BrironexDialogResult.No.ToString();
                    IsbtnButton1 = true;
                    IsbtnButton2 = true;
                    IsbtnButton3 = true;
                    this.CancelButton = btnButton3;
                    break;
                case BrironexMessageBoxButtons.ClearReset:
                    btnButton1.Text = BrironexDialogResult.Clear.ToString();
                    btnButton2.Text = BrironexDialogResult.Reset.ToString();
                    IsbtnButton1 = true;
                    IsbtnButton2 = true;
                    IsbtnButton3 = false;
                    break;
                case BrironexMessageBoxButtons.OrdCancelOrdNo:
                    // ButtonClick maps these three labels to OK, Yes and No, and callers tell the
                    // three choices apart by those results.
                    btnButton1.Text = "Create Pending Order";
                    btnButton2.Text = "Create Cancelled Order";
                    btnButton3.Text = "Do Not Create";
                    IsbtnButton1 = true;
                    IsbtnButton2 = true;
                    IsbtnButton3 = true;
                    this.CancelButton = btnButton3;
                    break;
                case BrironexMessageBoxButtons.UpdateRemind:
                    // Update Now maps to Yes and Remind Me Later to No in ButtonClick.
                    btnButton1.Text = "Update Now";
                    btnButton2.Text = "Remind Me Later";
                    IsbtnButton1 = true;
                    IsbtnButton2 = true;
                    IsbtnButton3 = false;
                    this.CancelButton = btnButton2;
                    break;
            }

            // SetSize must follow the switch, because it reads the new flags and text to size the
            // form before it is shown.
            SetSize();
            // ShowDialog refuses a form that is already visible, so the form is hidden first. If
            // the form is already modal, the dialog is not opened again and the current
            // DialogResults is returned at once.
            this.Visible = false;
            if (!this.Modal)
            {
                this.ShowDialog(Owner);
            }

            return this.DialogResults;
        }

        /// <summary>
        /// Shows the text with no buttons: all three flags are cleared so that Shown hides every
        /// button, and Alt+X closes the box. SetSize is not called, so only the long-text rule
        /// below, Load and Shown change the size. The result is whatever DialogResults holds when
        /// the box closes.
        /// </summary>
        public BrironexDialogResult ShowOnlyMessage(string text, string caption, System.Windows.Forms.IWin32Window Owner)
        {
            this.KeyDown += new KeyEventHandler(BrironexMessageBox_KeyDown);
            if (text.Length == 0)
            {
                txtMsgBoxText.Text = "Data Is Not Proper ";
            }
            else
            {
                txtMsgBoxText.Text = text;
            }

            if (caption.Length == 0)
            {
                this.Text = this.Text.Substring(0, Math.Min(this.Text.Length, 30));
            }
            else
            {
                this.Text = caption;
            }

            IsbtnButton1 = false;
            IsbtnButton2 = false;
            IsbtnButton3 = false;
            // Text over 135 characters wraps, widens the box by 50 and sets its height to
            // length/2 + 100. For example, 200 characters give a height of 200.
            if (text.Length > 135)
            {
                txtMsgBoxText.WordWrap = true;
                txtMsgBoxText.Size = new System.Drawing.Size(txtMsgBoxText.Size.Width + 50, text.Length / 2 + 100);
            }
            // Centres the box on the owner passed to ShowDialog.
            this.StartPosition = FormStartPosition.CenterParent;
            this.Visible = false;
            if (!this.Modal)
            {
                this.ShowDialog(Owner);
            }

            return this.DialogResults;
        }

        /// <summary>
        /// KeyData holds the key together with its modifiers, so only Alt+X exactly closes the box;
        /// Alt+Shift+X does not. Closing this way leaves DialogResults unchanged.
        /// </summary>
        private void BrironexMessageBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == (Keys.X | Keys.Alt))
            {
                this.Close();
            }
        }

        private void btnButton1_Click(object sender, EventArgs e)
        {
            // btnButton1 is the AcceptButton, so Enter chooses it. Esc chooses it too, except where
            // show makes the cancel or negative button the CancelButton.
            ButtonClick(btnButton1.Text);
        }

        /// <summary>
        /// Any label containing "No Transaction" is reduced to that phrase, because the label built
        /// in show also carries a date; ButtonClick then maps the phrase to NoTransaction.
        /// </summary>
        private void btnButton2_Click(object sender, EventArgs e)
        {
            string Text = btnButton2.Text;

            if (btnButton2.Text.Contains("No Transaction"))
            {
                Text = "No Transaction";
            }

            ButtonClick(Text);
        }

        private void btnButton3_Click(object sender, EventArgs e)
        {
            ButtonClick(btnButton3.Text);
        }

        /// <summary>
        /// Maps a button label, compared in upper case, to a BrironexDialogResult, stores it in
        /// DialogResults and closes the form, which ends ShowDialog in show or ShowOnlyMessage. An
        /// unknown label gives None. Being public, it can be called with any label to close the box
        /// with that result.
        /// </summary>
        public void ButtonClick(string text)
        {
            switch (text.ToUpper())
            {
                case "OK":
                    DialogResults = BrironexDialogResult.OK;
                    break;
                case "CANCEL":
                    DialogResults = BrironexDialogResult.Cancel;
                    break;
                case "YES":
                    DialogResults = BrironexDialogResult.Yes;
                    break;
                case "NO":
                    DialogResults = BrironexDialogResult.No;
                    break;
                case "RETRY":
                    DialogResults = BrironexDialogResult.Retry;
                    break;
                case "CONTINUE":
                    retValue = false;
                    DialogResults = BrironexDialogResult.Continue;
                    break;
                case "DISCARD":
                    // The data work runs only if DiscardButtonClick stored a grid earlier, and it
                    // repeats that method's change on the stored grid, row and data set.
                    try
                    {
                        if (dataGrid != null)
                        {
                            if (drCheck == null)
                            {
                                ((System.Data.DataSet)dataGrid.DataSource).Tables[dataGrid.DataMember].Rows[dataGrid.Row]["ModeForm"] = 2;
                                dataGrid.Splits[0].Rows[dataGrid.Row].Visible = false;
                                dataGrid.UpdateData();
                            }
                            else if (BrironexConvert.ToInt32(drCheck["ModeForm"]) == 0)
                            { drCheck["ModeForm"] = 2; }
                            else
                            {
                                if (dsDataSet.Tables.Count > 0 && dsDataSet.Tables[0].Rows.Count > 0)
                                {
                                    if ((dsDataSet.Tables[0].Columns.Contains("DraftMode") && BrironexConvert.ToBoolean(dsDataSet.Tables[0].Rows[0]["DraftMode"]) == false) || !dsDataSet.Tables[0].Columns.Contains("DraftMode"))
                                    {
                                        if (drCheck.Table.Columns.Contains("pQty"))
                                        {
                                            drCheck["Qty"] = drCheck["pQty"];
                                            drCheck["QtyUnit"] = drCheck["pQtyUnit"];
                                            drCheck["FreeQty"] = drCheck["pFreeQty"];
                                            drCheck["FreeQtyUnit"] = drCheck["pFreeQtyUnit"];
                                            if (drCheck.Table.Columns.Contains("pFKLotID"))
                                            {
                                                drCheck["FKLotID"] = BrironexConvert.ToInt64(drCheck["pFKLotID"]);
                                            }
                                        }
                                        else
                                        {
                                            drCheck["ModeForm"] = 2;
                                        }
                                    }
                                    else
                                    {
                                        drCheck["ModeForm"] = 2;
                                    }
                                }
                                else
                                {
                                    drCheck["ModeForm"] = 2;
                                }
                            }
                        }
                        retValue = true;
                        DialogResults = BrironexDialogResult.Discard;
                    }
                    catch (Exception ex)
                    {
                        // On an exception the error is reported, and DialogResults keeps its
                        // earlier value, yet the form still closes below.
                        SystemClass.MessageClass.ErrorHandling("Exception", ex, true, ex.Message, "BrironexMessageBox_ButtonClick");
                    }
                    break;
                case "ALREADYPURCHASED":
                    DialogResults = BrironexDialogResult.AlreadyPurchased;
                    break;
                case "ISSUE AVAILABLE STOCK":
                    DialogResults = BrironexDialogResult.IssueAvailable;
                    break;
                case "NO TRANSACTION":
                    DialogResults = BrironexDialogResult.NoTransaction;
                    break;
                case "UPDATE":
                    DialogResults = BrironexDialogResult.Update;
                    break;
                case "UPDATEALL":
                    DialogResults = BrironexDialogResult.UpdateAll;
                    break;
                case "CLEAR":
                    DialogResults = BrironexDialogResult.Clear;
                    break;
                case "RESET":
                    DialogResults = BrironexDialogResult.Reset;
                    break;
                case "CREATE PENDING ORDER":
                    DialogResults = BrironexDialogResult.OK;
                    break;
                case "CREATE CANCELLED ORDER":
                    DialogResults = BrironexDialogResult.Yes;
                    break;
                case "DO NOT CREATE":
                    DialogResults = BrironexDialogResult.No;
                    break;
                case "UPDATE NOW":
                    DialogResults = BrironexDialogResult.Yes;
                    break;
                case "REMIND ME LATER":
                    DialogResults = BrironexDialogResult.No;
                    break;

                default:
                    DialogResults = BrironexDialogResult.None;
                    break;
            }
            // Close is reached for every label, including a failed Discard. InitializeComponent
            // also gives each button DialogResult.Cancel, so the form's own DialogResult is Cancel
            // whichever button is clicked; callers should use the returned value.
            this.Close();
        }

        /// <summary>
        /// Stores the grid, row and data set for later Discard clicks, then applies the discard at
        /// once and sets DialogResults to Discard. It neither shows nor closes the form, and dr is
        /// not reassigned.
        /// </summary>
        public void DiscardButtonClick(BrironexTrueDbGridNew dg, ref DataRow dr, DataSet dsInvoice)
        {
            try
            {
                dataGrid = dg;
                drCheck = dr;
                dsDataSet = dsInvoice;                

                // With no row, the grid's current row in the table named by its DataMember gets
                // ModeForm 2, is hidden in the first split, and UpdateData is called; dg must then
                // be non-null. A row whose ModeForm is 0 simply gets ModeForm 2.
                if (drCheck == null)
                {
                    ((System.Data.DataSet)dataGrid.DataSource).Tables[dataGrid.DataMember].Rows[dataGrid.Row]["ModeForm"] = 2;
                    dataGrid.Splits[0].Rows[dataGrid.Row].Visible = false;
                    dataGrid.UpdateData();
                }
                else if (BrironexConvert.ToInt32(drCheck["ModeForm"]) == 0)
                { drCheck["ModeForm"] = 2; }
                else
                {
                    // A row with any other ModeForm is restored rather than marked only when
                    // dsInvoice's first table has rows, DraftMode in its first row is false or the
                    // column is missing, and the row's table has pQty. In that case Qty, QtyUnit,
                    // FreeQty and FreeQtyUnit take their p-prefixed values, and FKLotID takes
                    // pFKLotID when that column exists. Every other path sets ModeForm 2.
                    if (dsDataSet.Tables.Count > 0 && dsDataSet.Tables[0].Rows.Count > 0)
                    {
                        if ((dsDataSet.Tables[0].Columns.Contains("DraftMode") && BrironexConvert.ToBoolean(dsDataSet.Tables[0].Rows[0]["DraftMode"]) == false) || !dsDataSet.Tables[0].Columns.Contains("DraftMode"))
                        {
                            if (drCheck.Table.Columns.Contains("pQty"))
                            {
                                drCheck["Qty"] = drCheck["pQty"];
                                drCheck["QtyUnit"] = drCheck["pQtyUnit"];
                                drCheck["FreeQty"] = drCheck["pFreeQty"];
                                drCheck["FreeQtyUnit"] = drCheck["pFreeQtyUnit"];
                                if (drCheck.Table.Columns.Contains("pFKLotID"))
                                {
                                    drCheck["FKLotID"] = BrironexConvert.ToInt64(drCheck["pFKLotID"]);
                                }
                            }
                            else
                            {
                                drCheck["ModeForm"] = 2;
                            }
                        }
                        else
                        {
                            drCheck["ModeForm"] = 2;
                        }
                    }
                    else
                    {
                        drCheck["ModeForm"] = 2;
                    }
                }
                
                retValue = true;
                DialogResults = BrironexDialogResult.Discard;
            }
            catch (Exception ex)
            {
                // Errors are reported and not rethrown; DialogResults then keeps its previous
                // value.
                SystemClass.MessageClass.ErrorHandling("Exception", ex, true, ex.Message, "BrironexMessageBox_ButtonClick");
            }
        }

        /// <summary>
        /// Runs once the form is on screen, so button placement uses the final width left by
        /// SetSize and Load.
        /// </summary>
        private void BrironexMessageBox_Shown(object sender, EventArgs e)
        {
            if (IsbtnButton2 == false && IsbtnButton3 == false && IsbtnButton1==false)
            {
                // With no buttons, as in ShowOnlyMessage, all are hidden, the text box becomes 90
                // high and the form widens by 35. The form also grows by the height that
                // ShowOnlyMessage added to the box for a long text, and the anchored box with it.
                btnButton1.Visible = false;
                btnButton2.Visible = false;
                btnButton3.Visible = false;
                int AddedHeight = Math.Max(this.txtMsgBoxText.Height - 90, 0);
                this.txtMsgBoxText.Size = new System.Drawing.Size(235, 90);
                this.Size = new System.Drawing.Size(this.Width + 35, this.Height + AddedHeight);
            }
            else if (IsbtnButton2 == false && IsbtnButton3 == false)
            {
                // A single button is centred at x = width/2 - buttonWidth/2; for example, a
                // 310-wide form and a 75-wide button give 155 - 37 = 118.
                btnButton1.Location = new System.Drawing.Point((this.Size.Width / 2) - (btnButton1.Width / 2), btnButton1.Location.Y);
            }
            else if (IsbtnButton3 == false)
            {
                // Two buttons are right-aligned: btnButton2 ends 25 from the form's outer right
                // edge and btnButton1 sits 15 to its left. For example, width 310 and 75-wide
                // buttons give x = 210 and 120.
                btnButton2.Location = new System.Drawing.Point((this.Width - 25 - btnButton2.Width), btnButton2.Location.Y);
                btnButton1.Location = new System.Drawing.Point((btnButton2.Location.X - 15 - btnButton1.Width), btnButton1.Location.Y);
            }
            else
            {
                // Three buttons chain leftwards from the right edge with 15 between them; width
                // 310 and 75-wide buttons give x = 210, 120 and 30.
                btnButton3.Location = new System.Drawing.Point((this.Width - 25 - btnButton3.Width), btnButton3.Location.Y);
                btnButton2.Location = new System.Drawing.Point((btnButton3.Location.X - 15 - btnButton2.Width), btnButton2.Location.Y);
                btnButton1.Location = new System.Drawing.Point((btnButton2.Location.X - 15 - btnButton1.Width), btnButton1.Location.Y);
            }

            // Beeps when the box appears, but only if the MessageBoxSound system setting is on.
            if (SystemClass.General.objSystemDef.MessageBoxSound)
            {
                System.Media.SystemSounds.Beep.Play();
            }
        }

        /// <summary>
        /// Sizes the form to the text before it is shown: the text box is styled to read as plain
        /// text on the form, the width follows the longest line, and the height follows the line
        /// count.
        /// </summary>
        private void SetSize()
        {
            btnButton1.Visible = IsbtnButton1;
            btnButton2.Visible = IsbtnButton2;
            btnButton3.Visible = IsbtnButton3;

            this.txtMsgBoxText.ForeColor = System.Drawing.Color.Black;
            this.txtMsgBoxText.WordWrap = false;
            int longestLine = 0;

            // With no scroll bars, no border and the form's back colour, the rich text box reads
            // as plain text on the form.
            txtMsgBoxText.ScrollBars = RichTextBoxScrollBars.None;
            this.txtMsgBoxText.BorderStyle = BorderStyle.None;
            this.txtMsgBoxText.BackColor = this.BackColor;

            // Lines splits on line breaks only, so longestLine is the longest logical line in characters.
            // Rows produced by wrapping are not counted.
            foreach (string line in this.txtMsgBoxText.Lines)
            {
                if (longestLine < line.Length)
                {
                    longestLine = line.Length;
                }
            }

            // Lines over 50 characters wrap, and the selection margin adds room on the left of the
            // text.
            if (longestLine > 50)
            {
                this.txtMsgBoxText.WordWrap = true;
                this.txtMsgBoxText.ShowSelectionMargin = true;
            }

            if (longestLine > 22)
            {
                // Width grows with the longest line and is capped at 500. For example, longestLine = 40 with
                // the text box at x = 50 gives 40*7 + 50 + 5 = 335.
                this.Width = Math.Min(longestLine * 7 + this.txtMsgBoxText.Location.X + 5, 500);

                // longestLine*7 over 500 means more than 71 characters, and lines that long
                // already wrap because of the rule above.
                if (longestLine * 7 > 500)
                {
                    this.txtMsgBoxText.BorderStyle = BorderStyle.None;
                    this.txtMsgBoxText.WordWrap = true;
                    this.txtMsgBoxText.ShowSelectionMargin = true;
                }

                // RichTextBox alignment applies to the selected paragraphs, so all text is
                // selected, centred, then deselected. Text whose lines are all 22 characters or
                // fewer stays left-aligned.
                this.txtMsgBoxText.SelectAll();
                this.txtMsgBoxText.SelectionAlignment = HorizontalAlignment.Center;
                this.txtMsgBoxText.DeselectAll();

            }

            // More than three lines, or any wrapping, changes the height by lines*20, plus 20 when
            // wrapping, minus 60. Five unwrapped lines add 40, while a single wrapped line gives
            // 20 + 20 - 60 = -20, shrinking the form by 20.
            if (txtMsgBoxText.Lines.Length > 3 || this.txtMsgBoxText.WordWrap == true )
            {
                this.Height = this.Height + (txtMsgBoxText.Lines.Length * 20 + (this.txtMsgBoxText.WordWrap == true ? 20 : 0) - 60);

            }
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only an explicit dispose releases components; a finalizer call goes straight to the
            // base.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BrironexMessageBox));
            this.btnButton2 = new BrironexButton(this.components);
            this.btnButton1 = new BrironexButton(this.components);
            this.btnButton3 = new BrironexButton(this.components);
            this.pctIconBox = new System.Windows.Forms.PictureBox();
            this.txtMsgBoxText = new BrironexRichTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.pctIconBox)).BeginInit();
            this.SuspendLayout();
            // 
            // btnButton2
            // 
            this.btnButton2.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnButton2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnButton2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnButton2.Location = new System.Drawing.Point(110, 75);
            this.btnButton2.Name = "btnButton2";
            this.btnButton2.RoundBorder = false;
            this.btnButton2.Size = new System.Drawing.Size(85, 25);
            this.btnButton2.TabIndex = 1;
            this.btnButton2.Text = "MsgButton2";
            this.btnButton2.UseVisualStyleBackColor = true;
            this.btnButton2.Click += new System.EventHandler(this.btnButton2_Click);
            // 
            // btnButton1
            // 
            this.btnButton1.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnButton1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnButton1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnButton1.Location = new System.Drawing.Point(20, 75);
            this.btnButton1.Name = "btnButton1";
            this.btnButton1.RoundBorder = false;
            this.btnButton1.Size = new System.Drawing.Size(85, 25);
            this.btnButton1.TabIndex = 0;
            this.btnButton1.Text = "MsgButton1";
            this.btnButton1.UseVisualStyleBackColor = true;
            this.btnButton1.Click += new System.EventHandler(this.btnButton1_Click);
            // 
            // btnButton3
            // 
            this.btnButton3.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnButton3.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnButton3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnButton3.Location = new System.Drawing.Point(200, 75);
            this.btnButton3.Name = "btnButton3";
            this.btnButton3.RoundBorder = false;
            this.btnButton3.Size = new System.Drawing.Size(85, 25);
            this.btnButton3.TabIndex = 2;
            this.btnButton3.Text = "MsgButton3";
            this.btnButton3.UseVisualStyleBackColor = true;
            this.btnButton3.Visible = false;
            this.btnButton3.Click += new System.EventHandler(this.btnButton3_Click);
            // 
            // pctIconBox
            // 
            this.pctIconBox.Image = global::BaseForms.Properties.Resources.help;
            this.pctIconBox.Location = new System.Drawing.Point(5, 5);
            this.pctIconBox.Name = "pctIconBox";
            this.pctIconBox.Size = new System.Drawing.Size(38, 34);
            this.pctIconBox.TabIndex = 4;
            this.pctIconBox.TabStop = false;
            // 
            // txtMsgBoxText
            // 
            this.txtMsgBoxText.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtMsgBoxText.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMsgBoxText.Location = new System.Drawing.Point(50, 5);
            this.txtMsgBoxText.Name = "txtMsgBoxText";
            this.txtMsgBoxText.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.txtMsgBoxText.Size = new System.Drawing.Size(235, 60);
            this.txtMsgBoxText.TabIndex = 5;
            this.txtMsgBoxText.Text = "BrironexMessageBox Text\nBrironexMessageBox Text\nBrironexMessageBox Text";
            this.txtMsgBoxText.WordWrap = false;
            // 
            // BrironexMessageBox
            // 
            this.AcceptButton = this.btnButton1;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.CancelButton = this.btnButton1;
            this.ClientSize = new System.Drawing.Size(294, 106);
            this.Controls.Add(this.txtMsgBoxText);
            this.Controls.Add(this.pctIconBox);
            this.Controls.Add(this.btnButton3);
            this.Controls.Add(this.btnButton2);
            this.Controls.Add(this.btnButton1);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MinimizeBox = false;
            this.Name = "BrironexMessageBox";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.BrironexMessageBox_Load);
            this.Shown += new System.EventHandler(this.BrironexMessageBox_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.pctIconBox)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
