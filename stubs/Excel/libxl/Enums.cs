// Stands in for the enums of libxl, a commercial spreadsheet library: the alignments and fill
// patterns a Format takes.
namespace libxl
{
    /// <summary>Horizontal alignment of a Format.</summary>
    public enum AlignH
    {
        ALIGNH_GENERAL,
        ALIGNH_LEFT,
        ALIGNH_CENTER,
        ALIGNH_RIGHT
    }

    /// <summary>Vertical alignment of a Format.</summary>
    public enum AlignV
    {
        ALIGNV_TOP,
        ALIGNV_CENTER,
        ALIGNV_BOTTOM
    }

    /// <summary>Fill pattern of a Format; GRAY6P25 is the sparsest gray dots (6.25 %).</summary>
    public enum FillPattern
    {
        FILLPATTERN_NONE,
        FILLPATTERN_SOLID,
        FILLPATTERN_GRAY50P,
        FILLPATTERN_GRAY25P,
        FILLPATTERN_GRAY12P5,
        FILLPATTERN_GRAY6P25
    }
}
