// Stands in for the enums of Microsoft.Office.Interop.Excel (the Excel host program's COM
// interop library) that the program passes: only the values it uses, with Excel's numbers.
namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// File formats for Workbook.SaveAs. The legacy binary formats write .xls, the Open XML ones
    /// .xlsx.
    /// </summary>
    public enum XlFileFormat
    {
        xlWorkbookNormal = -4143,
        xlExcel8 = 56,
        xlOpenXMLWorkbook = 51,
        xlWorkbookDefault = 51
    }

    /// <summary>
    /// Access modes for Workbook.SaveAs. The stand-in keeps no sharing state, so the mode does not
    /// change the written file.
    /// </summary>
    public enum XlSaveAsAccessMode
    {
        xlNoChange = 1,
        xlShared = 2,
        xlExclusive = 3
    }
}
