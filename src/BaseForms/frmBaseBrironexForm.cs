using BrironexDataControls;

namespace BaseForms
{
    /// <summary>
    /// Base of the master forms built on BrironexForm, the sibling of the ribbon base
    /// frmBaseC1Form. BrironexComboBox and BrironexDropDown create a master form by reflection
    /// with (FormTag, id), open it as a dialog with CloseForm set, and afterwards read nUID (the
    /// record saved or shown, 0 for none) and that record from dsBase.Tables[0] (its DisplayMember
    /// or UniqueColumn).
    /// </summary>
    public class frmBaseBrironexForm : BrironexForm
    {
        /// <summary>
        /// Set by the control that opens the form as a dialog: the form closes once it has saved.
        /// </summary>
        public bool CloseForm = false;
        public long nUID = 0;
        public BrironexDataSet dsBase;
        public string UniqueColumn = "";

        public frmBaseBrironexForm()
        {
        }

        /// <summary>
        /// FormTag is the rights ID of the form, ID the record to open (0 for a new one).
        /// </summary>
        public frmBaseBrironexForm(object FormTag, long ID)
        {
            Tag = FormTag;
            nUID = ID;
        }
    }
}
