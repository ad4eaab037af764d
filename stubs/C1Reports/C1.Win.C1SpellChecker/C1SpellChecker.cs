// Stands in for the spell checker (C1.Win.C1SpellChecker.C1SpellChecker). There is
// no dictionary here, so a check finds no misspelling.
using System.ComponentModel;
using System.Windows.Forms;

namespace C1.Win.C1SpellChecker
{
    public class C1SpellChecker : Component
    {
        /// <summary>
        /// Checks the control's text and returns the number of misspellings found: always 0, as
        /// the stand-in has no dictionary to find any with.
        /// </summary>
        public int CheckControl(TextBoxBase control)
        {
            return 0;
        }
    }
}
