using BrironexControls;
using wsTrekkerWinServices;

namespace BaseForms
{
    /// <summary>
    /// Base of the BaseForms dialogs (and of the screens that name BaseForms.BrironexForm). It
    /// stands on BrironexControls.BrironexForm, with its detail button and Save Layout strip, and
    /// adds the general server object that its forms use without creating it.
    /// </summary>
    public class BrironexForm : BrironexControls.BrironexForm
    {
        /// <summary>
        /// Created with the form; a form may put its own in its place.
        /// </summary>
        internal wsGeneralService objwsGeneral = new wsGeneralService();

        /// <summary>
        /// Sets the layout of one of the form's grids; the base keeps none, forms with a grid
        /// layout override it.
        /// </summary>
        public virtual void SetGridLayout(BrironexTrueDbGridNew dg)
        {
        }
    }
}
