/*
 * A base user control whose ReadData(FormMode) does nothing unless a derived control overrides it.
 */
using static SystemClass.General;

namespace Trekker07.Custom_Controls
{
    public partial class SwilUserControl : BrironexControls.BrironexUserControl
    {
        public SwilUserControl()
        {
            InitializeComponent();
        }

        public virtual void ReadData(FormMode nMode)
        {
        }
    }
}
