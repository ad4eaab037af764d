// Stands in for the spell checker (C1.Win.C1SpellChecker.C1SpellChecker). The package
// WeCantSpell.Hunspell checks each word against the Hunspell dictionary (.dic, with its .aff
// beside it) named by the SpellDictionary setting of the program's config file.
using System.ComponentModel;
using System.Configuration;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using WeCantSpell.Hunspell;

namespace C1.Win.C1SpellChecker
{
    public class C1SpellChecker : Component
    {
        private WordList Dictionary;

        /// <summary>
        /// Checks the control's text and returns the number of misspelled words found.
        /// </summary>
        public int CheckControl(TextBoxBase control)
        {
            if (Dictionary == null)
                Dictionary = WordList.CreateFromFiles(ConfigurationManager.AppSettings["SpellDictionary"]);
            int Misspelled = 0;
            foreach (Match Word in Regex.Matches(control.Text, @"\p{L}+('\p{L}+)*"))
            {
                if (!Dictionary.Check(Word.Value))
                    Misspelled++;
            }
            return Misspelled;
        }
    }
}
