// Stands in for the bar code control (C1.Win.C1BarCode.C1BarCode). The program places one on the
// barcode screen, hidden, and never draws it: the stand-in is a plain control holding its text.
using System.Windows.Forms;

namespace C1.Win.C1BarCode
{
    public class C1BarCode : Control
    {
        /// <summary>
        /// Kept for the designer.
        /// </summary>
        public PictureBoxSizeMode SizeMode { get; set; }
    }
}
