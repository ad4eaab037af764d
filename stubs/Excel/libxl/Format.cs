// Stands in for libxl's Format and Font (a commercial spreadsheet library): a cell style and a
// font of an NPOI workbook, changed in place.
using NPOI.SS.UserModel;

namespace libxl
{
    /// <summary>
    /// A cell format made by Book.addFormat. Changing it changes every cell that has it.
    /// </summary>
    public class Format
    {
        private readonly IWorkbook workbook;
        internal readonly ICellStyle Style;
        private Font currentFont;
        private FillPattern currentFill = FillPattern.FILLPATTERN_NONE;

        internal Format(IWorkbook workbook, ICellStyle style)
        {
            this.workbook = workbook;
            Style = style;
        }

        public AlignH alignH
        {
            get
            {
                switch (Style.Alignment)
                {
                    case HorizontalAlignment.Left: return AlignH.ALIGNH_LEFT;
                    case HorizontalAlignment.Center: return AlignH.ALIGNH_CENTER;
                    case HorizontalAlignment.Right: return AlignH.ALIGNH_RIGHT;
                    // Any other NPOI alignment, such as Justify or Fill, reads back as
                    // ALIGNH_GENERAL in this stub, whereas libxl's AlignH also has fill, justify,
                    // merge and distributed values.
                    default: return AlignH.ALIGNH_GENERAL;
                }
            }
            set
            {
                switch (value)
                {
                    case AlignH.ALIGNH_LEFT: Style.Alignment = HorizontalAlignment.Left; break;
                    case AlignH.ALIGNH_CENTER: Style.Alignment = HorizontalAlignment.Center; break;
                    case AlignH.ALIGNH_RIGHT: Style.Alignment = HorizontalAlignment.Right; break;
                    default: Style.Alignment = HorizontalAlignment.General; break;
                }
            }
        }

        public AlignV alignV
        {
            get
            {
                switch (Style.VerticalAlignment)
                {
                    case VerticalAlignment.Top: return AlignV.ALIGNV_TOP;
                    case VerticalAlignment.Center: return AlignV.ALIGNV_CENTER;
                    // Any other NPOI vertical alignment, such as Justify or Distributed, reads
                    // back as ALIGNV_BOTTOM in this stub, whereas libxl's AlignV also has justify
                    // and distributed values.
                    default: return AlignV.ALIGNV_BOTTOM;
                }
            }
            set
            {
                switch (value)
                {
                    case AlignV.ALIGNV_TOP: Style.VerticalAlignment = VerticalAlignment.Top; break;
                    case AlignV.ALIGNV_CENTER: Style.VerticalAlignment = VerticalAlignment.Center; break;
                    default: Style.VerticalAlignment = VerticalAlignment.Bottom; break;
                }
            }
        }

        /// <summary>The format's font; the workbook's default font until one is set.</summary>
        public Font font
        {
            get { return currentFont ?? (currentFont = new Font(Style.GetFont(workbook))); }
            set
            {
                currentFont = value;
                Style.SetFont(value.NpoiFont);
            }
        }

        /// <summary>The fill pattern, drawn in the default (automatic) pattern colour.</summary>
        public FillPattern fillPattern
        {
            get { return currentFill; }
            set
            {
                currentFill = value;
                switch (value)
                {
                    case FillPattern.FILLPATTERN_SOLID: Style.FillPattern = NPOI.SS.UserModel.FillPattern.SolidForeground; break;
                    case FillPattern.FILLPATTERN_GRAY50P: Style.FillPattern = NPOI.SS.UserModel.FillPattern.FineDots; break;
                    case FillPattern.FILLPATTERN_GRAY25P: Style.FillPattern = NPOI.SS.UserModel.FillPattern.SparseDots; break;
                    case FillPattern.FILLPATTERN_GRAY12P5: Style.FillPattern = NPOI.SS.UserModel.FillPattern.LessDots; break;
                    case FillPattern.FILLPATTERN_GRAY6P25: Style.FillPattern = NPOI.SS.UserModel.FillPattern.LeastDots; break;
                    default: Style.FillPattern = NPOI.SS.UserModel.FillPattern.NoFill; break;
                }
            }
        }

        /// <summary>The number format's number, as returned by Book.addCustomNumFormat.</summary>
        public int numFormat
        {
            get { return Style.DataFormat; }
            set { Style.DataFormat = (short)value; }
        }
    }

    /// <summary>
    /// A font made by Book.addFont. Changing it changes every format that uses it.
    /// </summary>
    public class Font
    {
        internal readonly IFont NpoiFont;

        internal Font(IFont font)
        {
            NpoiFont = font;
        }

        public string name
        {
            get { return NpoiFont.FontName; }
            set { NpoiFont.FontName = value; }
        }

        /// <summary>The size in points.</summary>
        public int size
        {
            get { return (int)NpoiFont.FontHeightInPoints; }
            set { NpoiFont.FontHeightInPoints = value; }
        }

        public bool bold
        {
            get { return NpoiFont.IsBold; }
            set { NpoiFont.IsBold = value; }
        }
    }
}
