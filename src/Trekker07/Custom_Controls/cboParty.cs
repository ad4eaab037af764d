using System;
using BaseForms;
using BrironexDataControls.DataSets;

namespace Trekker07.Custom_Controls
{
    /// <summary>
    /// Base of the party pickers (cboVendor): the list filters a party service reads and the
    /// balance and address texts each picker gives for the selected party.
    /// </summary>
    public abstract class cboParty : BrironexComboBox
    {
        /// <summary>
        /// With a positive FKAccountID, only the parties posted to that account are listed.
        /// </summary>
        public bool IsForPostingAc;
        /// <summary>
        /// Lists the discontinued parties (of FKAccountID when it is positive).
        /// </summary>
        public bool IsDisContinueCust;
        public long FKAccountID;
        /// <summary>
        /// The date of the document the party is picked for; null for none.
        /// </summary>
        public object TrnDate;
        public string DocType = "";

        /// <summary>
        /// Balance of the selected party as "amount Cr" or "amount Dr".
        /// </summary>
        public abstract string currbal();

        /// <summary>
        /// Balance as "amount Cr" or "amount Dr" from the first Balance row of dsParty.
        /// </summary>
        public abstract string currbal(dsParty dsParty);

        /// <summary>
        /// Address of the selected party, with its phone numbers; empty when none is selected.
        /// </summary>
        public abstract string Address();

        /// <summary>
        /// As Address(), followed by the licence numbers of dsParty.
        /// </summary>
        public abstract string Address(dsParty dsParty);
    }
}
