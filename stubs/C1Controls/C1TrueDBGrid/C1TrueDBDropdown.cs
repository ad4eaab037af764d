// Stand-in for the ComponentOne TrueDBGrid drop-down list (C1.Win.C1TrueDBGrid.C1TrueDBDropdown).
using System;

namespace C1.Win.C1TrueDBGrid
{
    /// <summary>
    /// A read-only grid used as a pick list: DisplayMember is the field shown, ValueMember the field
    /// returned (with ValueTranslate, a cell keeps the value and shows the display text).
    /// DropDownOpen is raised each time the list is shown.
    /// </summary>
    public class C1TrueDBDropdown : C1TrueDBGrid
    {
        public C1TrueDBDropdown()
        {
            AllowUpdate = false;
            RecordSelectors = false;
            SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            MultiSelect = false;
        }

        /// <summary>Raised when the list is shown.</summary>
        public event EventHandler DropDownOpen;

        /// <summary>The display columns of the list.</summary>
        public C1DisplayColumnCollection DisplayColumns { get { return Splits[0].DisplayColumns; } }
        public string DisplayMember { get; set; } = "";
        public string ValueMember { get; set; } = "";
        public bool ValueTranslate { get; set; }
        public bool LimitToList { get; set; }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible)
            {
                DropDownOpen?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
