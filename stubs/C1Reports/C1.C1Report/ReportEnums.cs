// Stands in for the enumerations of the report engine (C1.C1Report): file formats,
// section types, field alignment and borders, page orientation, picture scaling and group sorting.
namespace C1.C1Report
{
    /// <summary>
    /// Formats RenderToFile writes.
    /// </summary>
    public enum FileFormatEnum
    {
        HTMLDrillDown,
        PDF,
        RTF,
        Excel,
        TextPaged
    }

    /// <summary>
    /// Sections of a report; a definition's Section element names one in its Type attribute.
    /// </summary>
    public enum SectionTypeEnum
    {
        Detail,
        Header,
        Footer,
        PageHeader,
        PageFooter,
        GroupHeader1,
        GroupFooter1
    }

    public enum FieldAlignEnum
    {
        LeftBottom,
        CenterBottom,
        RightBottom
    }

    public enum BorderStyleEnum
    {
        Transparent,
        Solid
    }

    public enum OrientationEnum
    {
        Portrait,
        Landscape
    }

    public enum PictureScaleEnum
    {
        Clip,
        Scale
    }

    /// <summary>
    /// Order of a group's records by its GroupBy value.
    /// </summary>
    public enum SortEnum
    {
        NoSort,
        Ascending,
        Descending
    }
}
