/*
 * Copies grid and DataSet contents into Excel workbooks, either through Office interop or by
 * writing files directly with libxl, and into PDF, HTML, RTF, XML and layout files through the
 * grids' own export calls. It also brings rows back from Excel files or from a stored XML string.
 * Every export that writes a file first calls ShowFileDialog, which leaves the chosen name in the
 * shared static Path; the caller reads Path right afterwards, so the dialog must run just before
 * the write. Interop exports start a new Excel instance, create a workbook with one sheet per
 * source, and fill each sheet through a SetDataToWorkSheet overload. Imports clone the schema of
 * the grid's bound table, fill the clone, and merge it into the bound source. Failures are passed
 * to SystemClass.MessageClass.ErrorHandling and give a false result.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Data.OleDb;
using C1.Win.C1TrueDBGrid;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Util;
using C1.Win.C1FlexGrid.Print;
using C1.Win.C1FlexGrid.Extended;
using System.Drawing;
using Excel = Microsoft.Office.Interop.Excel;
using Microsoft.Office.Interop.Excel;
using System.IO;
using BrironexControls;
using DataTable = System.Data.DataTable;

namespace BaseForms
{
    public static class ExportData
    {
        /// <summary>
        /// Written only by ShowFileDialog and read by the exporters right after it returns OK; it
        /// keeps the last chosen name between calls.
        /// </summary>
        private static string Path;
        #region Excel

        /// <summary>
        /// Shows a save dialog pre-filled with FileName and filtered by Filter, returns the user's
        /// choice, and leaves the picked file name in Path for the caller.
        /// </summary>
        private static DialogResult ShowFileDialog(string FileName,string Filter)
        {
            SaveFileDialog oSFD = new SaveFileDialog();
            // Slashes, colons and dots become spaces, so "Sales 01/02.Q1" is offered as "Sales 01
            // 02 Q1" and no part of the caption is read as an extension.
            FileName = FileName.Replace("/"," ").Replace(":"," ").Replace("."," ");
            oSFD.Filter = Filter;
            oSFD.FileName = FileName;
            DialogResult diaResp = oSFD.ShowDialog();

            // Path is assigned whatever the dialog holds, whichever button was pressed; callers
            // use it only when the returned result is OK.
            Path = oSFD.FileName;
            if (Path != null )
            {
                
            }
            else
            {
                // A null file name turns the result into Cancel, so every caller skips its write.
                diaResp = DialogResult.Cancel;
            }
            // The dialog is disposed once the name has been copied into Path and the result kept.
            oSFD.Dispose();
            return diaResp;
        }

        /// <summary>
        /// Writes the visible display columns of the grid's first split: bold captions, then one
        /// sheet row per grid row. A non-empty strHeader moves everything down one row to free row
        /// 1 for the title from SetHeaderDataToWorkSheet, so captions go to row 2 and data start at
        /// row 3. Otherwise captions sit in row 1 and data start at row 2.
        /// </summary>
        private static void SetDataToWorkSheet(string strHeader,C1TrueDBGrid dgsToExport, Worksheet worksheet)
        {
            // The sheet takes the grid name with every "dg" removed, so "dgOrders" becomes
            // "Orders".
            worksheet.Name = dgsToExport.Name.Replace("dg", "");
            // iCol counts only visible columns, so hidden columns leave no gaps; Excel cells are
            // 1-based, hence iCol + 1.
            int iCol = 0;
            foreach (C1DisplayColumn dc in dgsToExport.Splits[0].DisplayColumns)
            {
                if (dc.Visible == true)
                {
                    if (strHeader != "")
                    {
                        worksheet.Cells[2, iCol + 1] = dc.DataColumn.Caption;
                        ((Excel.Range)worksheet.Cells[2, iCol + 1]).Font.Bold = true;
                    }
                    else
                    {
                        worksheet.Cells[1, iCol + 1] = dc.DataColumn.Caption;
                        ((Excel.Range)worksheet.Cells[1, iCol + 1]).Font.Bold = true;
                    }
                    iCol++;
                }
            }

            // Values are read through Columns[...].Value after setting Row, so each pass moves the
            // grid's current row to i, and the grid is left on its last row at the end.
            for (int i = 0; i < dgsToExport.RowCount; i++)
            {
                dgsToExport.Row = i;
                // Cl restarts at 0 for each row and, like iCol, counts visible columns only, so
                // values line up under their captions.
                int Cl = 0;
                foreach (C1DisplayColumn dc in dgsToExport.Splits[0].DisplayColumns)
                {
                    if (dc.Visible == true)
                    {
                        // Each cell gets its number format before its value. A DateTime column
                        // whose grid format is MM/YY passes the literal "MM/YY", which
                        // GetFormatOfDataType maps to the text format "@". Any other column passes
                        // its type name, so a Decimal column gets the two-decimal format with red
                        // negatives.
                        if (strHeader != "")
                        {
                            ((Excel.Range)worksheet.Cells[i + 3, Cl + 1]).NumberFormat = GetFormatOfDataType(dc.DataColumn.DataType == typeof(DateTime) && dc.DataColumn.NumberFormat.ToUpper() == "MM/YY" ? "MM/YY" : dc.DataColumn.DataType.Name);
                            worksheet.Cells[i + 3, Cl + 1] = dgsToExport.Columns[dc.DataColumn.DataField].Value;
                        }
                        else
                        {
                            ((Excel.Range)worksheet.Cells[i + 2, Cl + 1]).NumberFormat = GetFormatOfDataType(dc.DataColumn.DataType == typeof(DateTime) && dc.DataColumn.NumberFormat.ToUpper() == "MM/YY" ? "MM/YY" : dc.DataColumn.DataType.Name);
                            // In the layout without a title, Char values are written through
                            // ToString, so the cell receives a one-character string rather than
                            // the char value.
                            if (dc.DataColumn.DataType.Name == "Char")
                            {
                                worksheet.Cells[i + 2, Cl + 1] = dgsToExport.Columns[dc.DataColumn.DataField].Value.ToString();
                            }
                            else
                            {
                                worksheet.Cells[i + 2, Cl + 1] = dgsToExport.Columns[dc.DataColumn.DataField].Value;
                            }

                        }
                        Cl++;
                    }
                }
            }
            // AutoFit runs once, after all rows, so each width matches the longest caption or
            // value written.
            worksheet.Columns.AutoFit();
        }

        /// <summary>
        /// Flex-grid version with no title row: bold captions of visible columns in row 1, then
        /// grid row i in sheet row i + 2, each value looked up by the column's Name in that grid
        /// row.
        /// </summary>
        private static void SetDataToWorkSheet(C1FlexGrid dgsToExport, Worksheet worksheet)
        {
            worksheet.Name = dgsToExport.Name.Replace("dg", "");
            int iCol = 0;
            foreach (Column clData in dgsToExport.Cols)
            {
                if (clData.Visible == true)
                {
                    worksheet.Cells[1, iCol + 1] = clData.Caption;
                    ((Excel.Range)worksheet.Cells[1, iCol + 1]).Font.Bold = true;
                    iCol++;
                }
            }

            // The loop covers every entry of Rows from index 0 up to Rows.Count - 1.
            for (int i = 0; i < dgsToExport.Rows.Count; i++)
            {
                int Cl = 0;
                foreach (Column clData in dgsToExport.Cols)
                {

                    if (clData.Visible == true)
                    {
                        worksheet.Cells[i + 2, Cl + 1] = dgsToExport.Rows[i][clData.Name];
                        Cl++;
                    }
                }
            }
            worksheet.Columns.AutoFit();
        }

        /// <summary>
        /// ExportToExcel from DataSet
        /// </summary>
        /// <param name="dsExport"></param>
        /// <returns></returns>
        /// 
        public static Boolean ExportToExcel(DataSet dsExport)
        {
            // Result stays false until every table has been written, so an exception partway
            // through returns false.
            Boolean Result = false;

            try
            {
                // A new Excel instance is started and made visible; the workbook is left open for
                // the user and is not saved.
                var excel = new Excel.Application();
                excel.Visible = true;
                // The sheet count is set before Workbooks.Add, so the new workbook has one sheet
                // per table: three tables give worksheets 1 to 3.
                excel.SheetsInNewWorkbook = dsExport.Tables.Count;

                Excel._Workbook workbook = excel.Workbooks.Add(Type.Missing);

                // The inner try covers writing the sheets and the outer one covers starting Excel;
                // both report through ErrorHandling and return the current Result.
                try
                {
                    for (int i = 0; i < dsExport.Tables.Count; i++)
                    {

                        Excel._Worksheet worksheet = workbook.Worksheets[i + 1];
                        // Sheet names are the table names as given.
                        worksheet.Name = dsExport.Tables[i].TableName;

                        for (int j = 0; j < dsExport.Tables[i].Columns.Count; j++)
                        {
                            worksheet.Cells[1, j + 1] = dsExport.Tables[i].Columns[j].ColumnName;
                            ((Excel.Range)worksheet.Cells[1, j + 1]).Font.Bold = true;
                        }

                        // Cells are written one at a time through interop; table row k goes to
                        // sheet row k + 2, under the column names.
                        for (int k = 0; k < dsExport.Tables[i].Rows.Count; k++)
                        {
                            for (int l = 0; l < dsExport.Tables[i].Columns.Count; l++)
                            {
                                worksheet.Cells[k + 2, l + 1] = dsExport.Tables[i].Rows[k][l];
                            }
                        }
                        worksheet.Columns.AutoFit();
                    }
                    Result = true;
                }
                catch (Exception exp)
                {
                    SystemClass.MessageClass.ErrorHandling("Exception", exp, true, exp.Message, "ExportData.ExportToExcel()");
                    return Result;
                }
                return Result;
            }
            catch (Exception ex)
            {
                SystemClass.MessageClass.ErrorHandling("Exception", ex, true, ex.Message, "ExportData.ExportToExcel()");
                return Result;
            }
        }

        /// <summary>
        /// Puts one flex grid on the only sheet of a new visible workbook, which stays open and
        /// unsaved; returns true once the sheet is filled.
        /// </summary>
        public static Boolean ExportToExcel(BrironexFlexGrid dgToExport)
        {
            dgToExport.Update();
            Boolean Result = false;
            try
            {
                Excel.Application excel = new Excel.Application();
                excel.Visible = true;
                excel.SheetsInNewWorkbook = 1;
                Excel._Workbook workbook = excel.Workbooks.Add(Type.Missing);

                try
                {
                    Excel.Worksheet worksheet = workbook.Worksheets[1];
                    SetDataToWorkSheet(dgToExport, worksheet);
                    Result = true;
                }
                catch (Exception exp)
                {
                    SystemClass.MessageClass.ErrorHandling("Exception", exp, true, exp.Message, "ExportData.ExportToExcel()");
                    return Result;
                }
                return Result;
            }
            catch (Exception ex)
            {
                SystemClass.MessageClass.ErrorHandling("Exception", ex, true, ex.Message, "ExportData.ExportToExcel()");
                return Result;
            }
        }

        /// <summary>
        /// Writes each flex grid to its own sheet of one visible workbook: grid i goes to worksheet
        /// i + 1.
        /// </summary>
        public static Boolean ExportToExcel(BrironexFlexGrid[] dgsToExport)
        {
            Boolean Result = false;
            try
            {
                Excel.Application excel = new Excel.Application();
                excel.Visible = true;
                excel.SheetsInNewWorkbook = dgsToExport.Length;
                Excel._Workbook workbook = excel.Workbooks.Add(Type.Missing);

                try
                {
                    for (int i = 0; i < dgsToExport.Length; i++)
                    {
                        Excel.Worksheet worksheet = workbook.Worksheets[i + 1];
                        dgsToExport[i].Update();
                        SetDataToWorkSheet(dgsToExport[i], worksheet);
                        // Result becomes true after the first grid, so a later grid that throws is
                        // logged and the method still returns true. With an empty array the loop
                        // never runs and Result stays false.
                        Result = true;
                    }
                }
                catch (Exception exp)
                {
                    SystemClass.MessageClass.ErrorHandling("Exception", exp, true, exp.Message, "ExportData.ExportToExcel()");
                    return Result;
                }
                return Result;

            }
            catch (Exception ex)
            {
                SystemClass.MessageClass.ErrorHandling("Exception", ex, true, ex.Message, "ExportData.ExportToExcel()");
                return Result;
            }
        }

        /// <summary>
        /// Asks for a file name first, then fills one sheet per grid in a hidden Excel instance and
        /// saves the workbook to the chosen Path.
        /// </summary>
        public static Boolean ExportToExcel(BrironexFlexGrid[] dgsToExport, string FileName)
        {
            Boolean Result = false;
            var dialogResult = ShowFileDialog(FileName, "Excel Files (*.xls)|*.xls");
            // Any dialog result other than OK, Cancel included, returns true without starting
            // Excel.
            if (dialogResult.ToString() == "OK")
            {
                try
                {
                    Excel.Application excel = new Excel.Application();
                    // Excel stays hidden because this workbook goes straight to disk and is not
                    // shown.
                    excel.Visible = false;
                    excel.SheetsInNewWorkbook = dgsToExport.Length;
                    Excel._Workbook workbook = excel.Workbooks.Add(Type.Missing);

                    try
                    {
                        for (int i = 0; i < dgsToExport.Length; i++)
                        {
                            Excel.Worksheet worksheet = workbook.Worksheets[i + 1];
                            dgsToExport[i].Update();
                            SetDataToWorkSheet(dgsToExport[i], worksheet);
                        }
                        // SaveAs writes to the Path set by ShowFileDialog, in the xlWorkbookNormal
                        // (.xls) format with shared access mode.
                        workbook.SaveAs(Path, XlFileFormat.xlWorkbookNormal, System.Reflection.Missing.Value, System.Reflection.Missing.Value, false, false, XlSaveAsAccessMode.xlShared, ConflictOption.OverwriteChanges, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
                        Result = true;
                    }
                    catch (Exception exp)
                    {
                        SystemClass.MessageClass.ErrorHandling("Exception", exp, true, exp.Message, "ExportData.ExportToExcel()");
                        return Result;
                    }
                    return Result;
                }
                catch (Exception ex)
                {
                    SystemClass.MessageClass.ErrorHandling("Exception", ex, true, ex.Message, "ExportData.ExportToExcel()");
                    return Result;
                }
            }
            else
                return true;
        }

        /// <summary>
        /// Exports one true DB grid to a new visible workbook. A non-empty strHeader first fills
        /// row 1 with the title and freezes the panes. SetDataToWorkSheet then applies the same
        /// test to shift captions and data down one row.
        /// </summary>
        public static Boolean ExportToExcel(BrironexTrueDbGridNew dgToExport, string strHeader)
        {
            // UpdateData sends the grid's pending edits on the current row to the data source
            // before any value is read.
            dgToExport.UpdateData();

            Boolean Result = false;

            try
            {
                Excel.Application excel = new Excel.Application();
                excel.Visible = true;
                excel.SheetsInNewWorkbook = 1;
                Excel._Workbook workbook = excel.Workbooks.Add(Type.Missing);

                try
                {
                    Excel.Worksheet worksheet = workbook.Worksheets[1];
                    // This test and the one inside SetDataToWorkSheet must stay the same, or the
                    // title would overwrite captions or leave an empty row.
                    if (strHeader != "")
                    {
                        SetHeaderDataToWorkSheet(strHeader, worksheet);
                    }
                    SetDataToWorkSheet(strHeader, dgToExport, worksheet);
                    Result = true;
                }
                catch (Exception exp)
                {
                    SystemClass.MessageClass.ErrorHandling("Exception", exp, true, exp.Message, "ExportData.ExportToExcel()");
                    return Result;
                }
                return Result;
            }
            catch (Exception ex)
            {
                SystemClass.MessageClass.ErrorHandling("Exception", ex, true, ex.Message, "ExportData.ExportToExcel()");
                return Result;
            }
        }


        /// <summary>
        /// Writes one true DB grid straight to FileName through libxl, without Excel. The order is:
        /// an optional merged title row, a bold caption row, frozen panes below the captions, typed
        /// data cells, auto-sized columns, and finally the save.
        /// </summary>
        public static Boolean ExportToLibExcel(BrironexTrueDbGridNew dgToExport, string strHeader, string FileName)
        {
            dgToExport.UpdateData();

            bool result = false;
            // i is the next sheet row, 0-based as libxl uses; it moves down through the title,
            // caption and data rows.
            int i = 0;
            // LibExcel is built from FileName and supplies the book plus the bold-text and date
            // formats used below; MMddyyyyFormat = true makes dates use oMMDateFormat.
            GeneralClass.LibExcel libExcel = new GeneralClass.LibExcel(FileName);
            libExcel.MMddyyyyFormat = true;
            try
            {
                // As in the interop exports, the sheet name is the grid name with "dg" removed.
                libxl.Sheet sheet = libExcel.oBook.addSheet(dgToExport.Name.Replace("dg", ""));
                int j;
                if (strHeader != "")
                {
                    libxl.Font font = libExcel.oBook.addFont();
                    font.name = "Arial";
                    font.size = 10;
                    font.bold = true;
                    libxl.Format fmt = libExcel.oBook.addFormat();
                    fmt.alignH = libxl.AlignH.ALIGNH_CENTER;
                    fmt.alignV = libxl.AlignV.ALIGNV_CENTER;
                    fmt.font = font;
                    fmt.fillPattern = libxl.FillPattern.FILLPATTERN_GRAY6P25;
                    // i is still 0 here, so column 0 is made 100 wide and the title goes into row
                    // 0, column 0.
                    sheet.setCol(i, 100);
                    sheet.writeStr(i, 0, strHeader);
                    sheet.setCellFormat(i, 0, fmt);
                    // The merge spans all display columns, hidden ones included: with six display
                    // columns of which four are visible, the title covers columns 0 to 5.
                    sheet.setMerge(i, i, 0, dgToExport.Splits[0].DisplayColumns.Count - 1);
                    i++;
                }
                j = 0;
                foreach (C1DisplayColumn dc in dgToExport.Splits[0].DisplayColumns)
                {
                    if (dc.Visible == true)
                    {
                        sheet.writeStr(i, j, dc.DataColumn.Caption);
                        sheet.setCellFormat(i, j, libExcel.oLTextBold);
                        j++;
                    }
                }
                i++;
                // After the captions, i is 2 with a title and 1 without; split(i, 0) freezes the
                // rows above it so they stay in view.
                sheet.split(i, 0);
                for (int k = 0; k < dgToExport.RowCount; k++)
                {
                    dgToExport.Row = k;
                    int l = 0;
                    foreach (C1DisplayColumn dc in dgToExport.Splits[0].DisplayColumns)
                    {
                        if (dc.Visible == true)
                        {
                            if (dc.DataColumn.DataType == typeof(decimal) || dc.DataColumn.DataType == typeof(System.Int32) || dc.DataColumn.DataType == typeof(System.Int16) || dc.DataColumn.DataType == typeof(Int32) || dc.DataColumn.DataType == typeof(Int64))
                            {
                                sheet.writeNum(i, l, GeneralClass.BrironexConvert.ToDouble(dgToExport.Columns[dc.DataColumn.DataField].Value));
                            }
                            else if (dc.DataColumn.DataType == typeof(bool))
                            {
                                sheet.writeBool(i, l, GeneralClass.BrironexConvert.ToBoolean(dgToExport.Columns[dc.DataColumn.DataField].Value));
                            }
                            else if (dc.DataColumn.DataType == typeof(DateTime))
                            {
                                // A date whose value prints as an empty string is skipped and the
                                // cell stays blank. Other dates are packed from year, month and
                                // day only, so any time of day is dropped.
                                if (dgToExport.Columns[dc.DataColumn.DataField].Value.ToString() != "")
                                {
                                    DateTime oDate = GeneralClass.BrironexConvert.ToDateTime(dgToExport.Columns[dc.DataColumn.DataField].Value);
                                    sheet.writeNum(i, l, libExcel.oBook.datePack(oDate.Year, oDate.Month, oDate.Day),
                                                    (libExcel.MMddyyyyFormat == true) ? libExcel.oMMDateFormat : libExcel.oDateFormat);
                                }
                            }
                            else
                            {
                                // Every other type, strings included, is written as text.
                                sheet.writeStr(i, l, GeneralClass.BrironexConvert.ToString(dgToExport.Columns[dc.DataColumn.DataField].Value));
                            }
                            l++;
                        }
                    }
                    i++;
                }
                // j restarts so that each visible column index, 0 up to the visible count - 1,
                // gets width -1, which libxl treats as auto-fit.
                j = 0;
                foreach (C1DisplayColumn dc in dgToExport.Splits[0].DisplayColumns)
                {
                    if (dc.Visible == true)
                    {
                        sheet.setCol(j, -1);
                        j++;
                    }
                }
                // The book is saved only after every row is written; an exception anywhere above
                // skips the save and returns false.
                libExcel.oBook.save(FileName);
                result = true;
            }
            catch (Exception exp)
            {
                SystemClass.MessageClass.ErrorHandling("Exception", exp, true, exp.Message, "ExportData.ExportToExcel()");
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Puts strHeader in bold in cell A1 on a light-gray row 1 and freezes the panes below the
        /// caption row.
        /// </summary>
        private static void SetHeaderDataToWorkSheet(string strHeader, Worksheet worksheet)
        {
            ((dynamic)worksheet.Rows[1]).Interior.Color = ColorTranslator.ToOle(Color.LightGray);
            // ColumnWidth 100 widens column A for the title; worksheet.Columns.AutoFit at the end
            // of SetDataToWorkSheet later resizes it again.
            Excel.Range cellData = ((Excel.Range)worksheet.Cells[1, 1]);
            cellData.Font.Bold = true;
            cellData.ColumnWidth = 100;
            worksheet.Cells[1, 1] = strHeader;
            // A1 offset by two rows and one column is B3, so EntireRow is row 3. Freezing there
            // keeps rows 1 and 2, the title and captions, fixed while scrolling.
            Excel.Range rg = (Excel.Range)cellData.Offset[2, 1].EntireRow;
            // FreezePanes applies to the active window at the current selection, so the row is
            // selected first.
            rg.Select();
            rg.Application.ActiveWindow.FreezePanes = true;
        }
        /// <summary>
        /// Export data to clipboard so that excel can paste the file
        /// </summary>
        /// <param name="dgToExport"></param>
        /// <returns></returns>
        public static Boolean ExportToClipboard(BrironexTrueDbGridNew dgToExport)
        {
            // A copy of the bound table is serialized with GetXml into ExportXML on
            // SystemClass.General.objSystemDef, where ImportFromClipboard reads it back; the
            // system clipboard is not touched here.
            dgToExport.UpdateData();
            Boolean Result = false;
            DataSet DSExport = new DataSet();
            try
            {
                // A DataSet source is resolved through DataMember. Any other source is cast to
                // DataTable, so a source of another type throws InvalidCastException and is
                // reported as a failure.
                if (dgToExport.DataSource is DataSet)
                {
                    // A copy, not the bound table itself, is added, because a DataTable can belong
                    // to only one DataSet and adding the bound table would throw.
                    DSExport.Tables.Add(((DataSet)dgToExport.DataSource).Tables[dgToExport.DataMember].Copy());
                }
                else
                {
                    DSExport.Tables.Add(((DataTable)dgToExport.DataSource).Copy());
                }

                // GetXml writes the rows without a schema, so the import types the values through
                // the target's cloned schema.
                SystemClass.General.objSystemDef.ExportXML = DSExport.GetXml();
                Result = true;
            }
            catch (Exception ex)
            {
                SystemClass.MessageClass.ErrorHandling("Exception", ex, true, ex.Message, "ExportData.ExportToClipboard()");
                Result = false;
            }
            return Result;
        }

        /// <summary>
        /// Writes each true DB grid to its own sheet of one visible workbook with no title row; as
        /// in the flex-grid array version, Result becomes true after the first grid.
        /// </summary>
        public static Boolean ExportToExcel(BrironexTrueDbGridNew[] dgsToExport)
        {
            Boolean Result = false;
            try
            {
                Excel.Application excel = new Excel.Application();
                excel.Visible = true;
                excel.SheetsInNewWorkbook = dgsToExport.Length;
                Excel._Workbook workbook = excel.Workbooks.Add(Type.Missing);

                try
                {
                    for (int i = 0; i < dgsToExport.Length; i++)
                    {
                        Excel.Worksheet worksheet = workbook.Worksheets[i + 1];
                        // Each grid's pending edits are committed just before that grid is read.
                        dgsToExport[i].UpdateData();
                        // An empty header puts captions in row 1 and data from row 2.
                        SetDataToWorkSheet("", dgsToExport[i], worksheet);
                        Result = true;
                    }

                }
                catch (Exception exp)
                {
                    SystemClass.MessageClass.ErrorHandling("Exception", exp, true, exp.Message, "ExportData.ExportToExcel()");
                    return Result;
                }
                return Result;
            }
            catch (Exception ex)
            {
                SystemClass.MessageClass.ErrorHandling("Exception", ex, true, ex.Message, "ExportData.ExportToExcel()");
                return Result;
            }
        }
        /// <summary>
        /// Export to Excel sheet
        /// </summary>
        /// <param name="dg"></param>
        /// <param name="FileName"></param>
        public static void ExportToExcel(BrironexFlexGrid dg, string FileName)
        {
            // The export is offered only when the grid has a data source and at least one row;
            // otherwise the NoDataExp message is shown and no dialog opens. The file-format
            // exports below follow the same pattern.
            try
            {
                if ((dg.DataSource != null) && (dg.Rows.Count > 0))
                {
                    var dialogResult = ShowFileDialog(FileName, "Excel Files (*.xls)|*.xls");
                    if (dialogResult.ToString() == "OK")
                    {
                        // The flex grid writes the file itself to the chosen Path; Excel interop
                        // is not used here.
                        dg.ExportToExcel(Path);
                    }
                }
                else
                {
                    SystemClass.MessageClass.Show("NoDataExp","Export To Excel");
                }
            }
            catch (Exception ex)
            {
                SystemClass.MessageClass.ErrorHandling("NtValid", ex, true,ex.Message, "frmReportbase_ExportExcelData");
            }
        }

        
        /// <summary>
        /// Export Data to PDF file
        /// </summary>
        /// <param name="dg"></param>
        /// <param name="FileName"></param>
        public static void ExportToPDF(BrironexTrueDbGridNew dg, string FileName)
        {
            try
            {
                // A true DB grid is checked through RowCount, a flex grid through Rows.Count.
                if ((dg.DataSource != null) && (dg.RowCount > 0))
                {
                    var dialogResult = ShowFileDialog(FileName, "PDF Files (*.PDF)|*.PDF");
                    if (dialogResult.ToString() == "OK")
                    {
                        dg.ExportToPDF(Path);
                    }
                }
                else
                {
                    SystemClass.MessageClass.Show("NoDataExp", "Export To PDF");
                }

            }
            catch (Exception ex)
            {
                SystemClass.MessageClass.ErrorHandling("NtValid", ex, true,ex.Message, "frmReportbase_ExportPdfData");
            }
        }

        /// <summary>
        /// Flex-grid PDF export: the same data-source and Rows.Count check, then the grid writes
        /// the PDF to the chosen Path.
        /// </summary>
        public static void ExportToPDF(BrironexFlexGrid dg, string FileName)
        {
            try
            {
                if ((dg.DataSource != null) && (dg.Rows.Count > 0))
                {
                    var dialogResult = ShowFileDialog(FileName, "PDF Files (*.PDF)|*.PDF");
                    if (dialogResult.ToString() == "OK")
                    {
                        dg.ExportToPdf(Path);
                    }
                }
                else
                {
                    SystemClass.MessageClass.Show("NoDataExp", "Export To PDF");
                }

            }
            catch (Exception ex)
            {
                SystemClass.MessageClass.ErrorHandling("NtValid", ex, true, ex.Message, "frmReportbase_ExportPdfData");
            }
        }

        /// <summary>
        /// Export Data To XML File
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="FileName"></param>
        public static void ExportToXML(DataSet ds, string FileName)
        {
            try
            {
                // Only the first table's rows are counted, so a set whose first table is empty is
                // refused even when later tables have rows.
                if ((ds != null) && (ds.Tables.Count > 0) && (ds.Tables[0].Rows.Count > 0))
                {
                    var dialogResult = ShowFileDialog(FileName, "XML Files (*.xml)|*.xml");
                    if (dialogResult.ToString() == "OK")
                    {
                        // WriteSchema puts the schema inline ahead of the data, so the file can be
                        // read back with its column types intact.
                        ds.WriteXml(Path, XmlWriteMode.WriteSchema);
                    }
                }
                else
                {
                    SystemClass.MessageClass.Show("NoDataExp", "Export To XML");
                }

            }
            catch (Exception ex)
            {
                SystemClass.MessageClass.ErrorHandling("NtValid", ex, true, ex.Message, "frmReportbase_ExportXmlData");
            }
        }

        /// <summary>
        /// Saves the grid's layout, not its data, to an XML file; there is no empty-grid check, so
        /// it also works on a grid without rows.
        /// </summary>
        public static void ExportLayout(BrironexTrueDbGridNew dg, string FileName)
        {
            try
            {
                var dialogResult = ShowFileDialog(FileName, "XML Files (*.xml)|*.xml");
                if (dialogResult.ToString() == "OK")
                {
                    dg.SaveLayout(Path);
                }
            }
            catch (Exception ex)
            {
                SystemClass.MessageClass.ErrorHandling("NtValid", ex, true, ex.Message, "ExportLayout");
            }
        }

        /// <summary>
        /// Export Data to HTML File
        /// </summary>
        /// <param name="dg"></param>
        /// <param name="FileName"></param>
        public static void ExportToHTML(BrironexTrueDbGridNew dg, string FileName)
        {
            try
            {
                // Same guard and dialog flow as the PDF export, with the grid writing HTML to
                // Path.
                if ((dg.DataSource != null) && (dg.RowCount > 0))
                {
                    var dialogResult = ShowFileDialog(FileName, "HTML Files (*.htm)|*.htm");
                    if (dialogResult.ToString() == "OK")
                    {
                        dg.ExportToHTML(Path);
                    }
                }
                else
                {
                    SystemClass.MessageClass.Show("NoDataExp", "Export To HTML");
                }

            }
            catch (Exception ex)
            {
                SystemClass.MessageClass.ErrorHandling("NtValid", ex, true, ex.Message, "frmReportbase_ExportXmlData");
            }
        }

        /// <summary>
        /// Flex-grid HTML export with the same data-source and Rows.Count check.
        /// </summary>
        public static void ExportToHTML(BrironexFlexGrid dg, string FileName)
        {
            try
            {
                if ((dg.DataSource != null) && (dg.Rows.Count > 0))
                {
                    var dialogResult = ShowFileDialog(FileName, "HTML Files (*.htm)|*.htm");
                    if (dialogResult.ToString() == "OK")
                    {
                        dg.ExportToHtml(Path);
                    }
                }
                else
                {
                    SystemClass.MessageClass.Show("NoDataExp", "Export To HTML");
                }

            }
            catch (Exception ex)
            {
                SystemClass.MessageClass.ErrorHandling("NtValid", ex, true, ex.Message, "frmReportbase_ExportXmlData");
            }
        }

        /// <summary>
        /// Export data to Rich Text file format
        /// </summary>
        /// <param name="dg"></param>
        /// <param name="FileName"></param>
        public static void ExportToRTF(BrironexTrueDbGridNew dg, string FileName)
        {
            // Same guard and dialog flow, with the grid writing RTF to the chosen Path.
            try
            {
                if ((dg.DataSource != null) && (dg.RowCount > 0))
                {
                    var dialogResult = ShowFileDialog(FileName, "Rich Text Files (*.RTF)|*.RTF");
                    if (dialogResult.ToString() == "OK")
                    {
                        dg.ExportToRTF(Path);
                    }
                }
                else
                {
                    SystemClass.MessageClass.Show("NoDataExp", "Export To RTF");
                }

            }
            catch (Exception ex)
            {
                SystemClass.MessageClass.ErrorHandling("NtValid", ex, true, ex.Message, "frmReportbase_ExportRtfData");
            }
        }

        /// <summary>
        /// Flex-grid RTF export with the same data-source and Rows.Count check.
        /// </summary>
        public static void ExportToRTF(BrironexFlexGrid dg, string FileName)
        {
            try
            {
                if ((dg.DataSource != null) && (dg.Rows.Count > 0))
                {
                    var dialogResult = ShowFileDialog(FileName, "Rich Text Files (*.RTF)|*.RTF");
                    if (dialogResult.ToString() == "OK")
                    {
                        dg.ExportToRtf(Path);
                    }
                }
                else
                {
                    SystemClass.MessageClass.Show("NoDataExp", "Export To RTF");
                }

            }
            catch (Exception ex)
            {
                SystemClass.MessageClass.ErrorHandling("NtValid", ex, true, ex.Message, "frmReportbase_ExportRtfData");
            }
        }

        /// <summary>
        /// Export Data with Advanced Option
        /// </summary>
        /// <param name="dg"></param>
        public static void ExportAdvanced(BrironexTrueDbGridNew dg)
        {
            // The grid's ExportTo performs the whole export, with no file dialog and no use of
            // Path; this method adds only the empty check and error handling.
            try
            {
                if ((dg.DataSource != null) && (dg.RowCount > 0))
                {
                    dg.ExportTo();
                }
                else
                {
                    SystemClass.MessageClass.Show("NoDataExp","Export");
                }
            }
            catch (Exception ex)
            {
                // On failure the ReloadFrmTry message is shown first, then ErrorHandling is called
                // with false as its third argument, whereas the other methods here pass true.
                SystemClass.MessageClass.Show("ReloadFrmTry","Export");
                SystemClass.MessageClass.ErrorHandling("NtValid", ex, false, ex.Message, "frmReportbase_AdvancedOptionData");
            }
        }

        /// <summary>
        /// Flex-grid version of the same export, checked through Rows.Count.
        /// </summary>
        public static void ExportAdvanced(BrironexFlexGrid dg)
        {
            try
            {
                if ((dg.DataSource != null) && (dg.Rows.Count > 0))
                {
                    dg.ExportTo();
                }
                else
                {
                    SystemClass.MessageClass.Show("NoDataExp", "Export");
                }
            }
            catch (Exception ex)
            {
                SystemClass.MessageClass.Show("ReloadFrmTry", "Export");
                SystemClass.MessageClass.ErrorHandling("NtValid", ex, false, ex.Message, "frmReportbase_AdvancedOptionData");
            }
        }

        /// <summary>
        /// Writes one DataTable to a new visible workbook: bold column names in row 1, then every
        /// value from row 2.
        /// </summary>
        public static Boolean ExportToExcel(DataTable dtExport)
        {
            Boolean Result = false;

            try
            {
                var excel = new Excel.Application();
                excel.Visible = true;
                excel.SheetsInNewWorkbook = 1;
                Excel._Workbook workbook = excel.Workbooks.Add(Type.Missing);

                try
                {
                    Excel._Worksheet worksheet = workbook.Worksheets[1];
                    worksheet.Name = dtExport.TableName;

                    for (int j = 0; j < dtExport.Columns.Count; j++)
                    {
                        worksheet.Cells[1, j + 1] = dtExport.Columns[j].ColumnName;
                        Excel.Range cell = ((Excel.Range)worksheet.Cells[1, j + 1]);
                        
                        cell.Font.Bold = true;
                        // The format from GetFormatOfDataType is applied to the caption cell in
                        // row 1 only; the data cells below keep the sheet's default format.
                        string sFormat = GetFormatOfDataType(GeneralClass.BrironexConvert.ToString(dtExport.Columns[j].DataType.Name));
                        cell.NumberFormat = sFormat;
                        
                    }

                    for (int k = 0; k < dtExport.Rows.Count; k++)
                    {
                        
                        for (int l = 0; l < dtExport.Columns.Count; l++)
                        {
                            // Each value goes through BrironexConvert.ToString, so every data cell
                            // is handed a string rather than the typed value.
                            worksheet.Cells[k + 2, l + 1] = GeneralClass.BrironexConvert.ToString(dtExport.Rows[k][l]);
                        }
                    }
                    worksheet.Columns.AutoFit();
                    Result = true;
                }
                catch (Exception exp)
                {
                    SystemClass.MessageClass.ErrorHandling("Exception", exp, true, exp.Message, "ExportData.ExportToExcel()");
                    return Result;
                }
                return Result;
            }
            catch (Exception ex)
            {
                SystemClass.MessageClass.ErrorHandling("Exception", ex, true, ex.Message, "ExportData.ExportToExcel()");
                return Result;
            }
        }

        /// <summary>
        /// Maps a .NET type name to an Excel number format. Any name not listed, and the listed
        /// cases with empty bodies such as Boolean or Single, keep the default "@", Excel's text
        /// format. For example, "Decimal" gives two decimals with thousands separators, and "Int64"
        /// gives "0".
        /// </summary>
        private static string GetFormatOfDataType(string DataType)
        {
            string sReturn = "@";
            switch (DataType)
            {
                case "DateTime":
                    sReturn = "dd/mm/yyyy";
                    break;
                case "Decimal":
                    // The part after the semicolon formats negatives: red, with a leading minus.
                    sReturn = "* #,##0.00;[Red]-* #,##0.00";
                    break;
                case "Int16":
                    sReturn = "0";
                    break;
                case "Int32":
                    sReturn = "0";
                    break;
                case "Int64":
                    sReturn = "0";
                    break;
                case "Boolean":
                    break;
                case "Byte":
                    break;
                case "Char":
                    break;
                case "SByte":
                    break;
                case "Single":
                    break;
                case "TimeSpan":
                    break;
                case "UInt16":
                    break;
                case "UInt32":
                    break;
                case "UInt64":
                    break;
            }

            return sReturn;
        }

        /// <summary>
        /// Lets the user pick an .xlsx or .xls file and reads it through
        /// UIGeneral.ImportFromExcelNew into a schema clone of the grid's bound table. The result
        /// is then merged into the bound source; true means the merge was reached.
        /// </summary>
        public static bool ImportFromExcel(BrironexTrueDbGridNew dgToImport)
        {
            bool bResult = false;
            OpenFileDialog oOFE = new OpenFileDialog();
            try
            {
                oOFE.Filter = "Excel Files(*.xlsx,*.xls)|*.xlsx;*.xls|Excel Files(*.xlsx)|*.xlsx|Excel Files(*.xls)|*.xls";
                oOFE.Title = "Select an Excel File";
                if (oOFE.ShowDialog() == DialogResult.OK)
                {
                    // OK with an empty file name shows the File message and returns false.
                    if (oOFE.FileName == "")
                    {
                        SystemClass.MessageClass.Show("File");
                    }
                    else
                    {
                        string sFileName = oOFE.FileName;
                        // Clone copies only the schema, so the imported rows are typed like the
                        // bound table; when that table has a primary key, Merge updates rows with
                        // matching keys instead of adding them.
                        DataSet dsToImport = new DataSet();
                        if (dgToImport.DataSource is DataSet)
                        {
                            dsToImport.Tables.Add(((DataSet)dgToImport.DataSource).Tables[dgToImport.DataMember].Clone());
                        }
                        else
                        {
                            dsToImport.Tables.Add(((DataTable)dgToImport.DataSource).Clone());
                        }
                        
                        UIGeneral.ImportFromExcelNew(dsToImport, sFileName);
                        
                            // Only Tables[0] is merged back, the clone added above, using the same
                            // DataSet-or-DataTable choice as before.
                            if ((dsToImport != null) && (dsToImport.Tables.Count > 0))
                            {
                                if (dgToImport.DataSource is DataSet)
                                {
                                    ((DataSet)dgToImport.DataSource).Tables[dgToImport.DataMember].Merge(dsToImport.Tables[0]);
                                }
                                else
                                {
                                    ((DataTable)dgToImport.DataSource).Merge(dsToImport.Tables[0]);
                                }
                                bResult = true;
                            }
                        
                    }
                }
            }
            catch (Exception ex)
            {
                SystemClass.MessageClass.ErrorHandling("Exception", ex, true, ex.Message, "ExportData.ImportFromExcel()");
                bResult = false;
            }
            // The dialog is disposed after the catch, so it is released after success and after a
            // handled failure alike.
            oOFE.Dispose();
            return bResult;
        }
        /// <summary>
        /// Import Data From clipboard with Excel Format
        /// </summary>
        /// <param name="dgToImport"></param>
        /// <returns></returns>
        public static bool ImportFromClipboard(BrironexTrueDbGridNew dgToImport)
        {
            bool bResult = false;
            // When ExportXML is null, NoExorpted is shown and the method returns true with no rows
            // added.
            if (SystemClass.General.objSystemDef.ExportXML != null)
            {
                DataSet dsToImport = new DataSet();
                try
                {
                    if (dgToImport.DataSource is DataSet)
                    {
                        dsToImport.Tables.Add(((DataSet)dgToImport.DataSource).Tables[dgToImport.DataMember].Clone());
                    }
                    else
                    {
                        dsToImport.Tables.Add(((DataTable)dgToImport.DataSource).Clone());
                    }
                    // The stored XML is turned into UTF-16 bytes and read into the cloned table,
                    // whose existing schema types the values before they are merged into the bound
                    // source.
                    MemoryStream StreamXML = new MemoryStream(Encoding.Unicode.GetBytes(SystemClass.General.objSystemDef.ExportXML));
                    StreamXML.Position = 0;
                    dsToImport.ReadXml(StreamXML, XmlReadMode.Auto);
                    if (dgToImport.DataSource is DataSet)
                    {
                        ((DataSet)dgToImport.DataSource).Tables[dgToImport.DataMember].Merge(dsToImport.Tables[0]);
                    }
                    else
                    {
                        ((DataTable)dgToImport.DataSource).Merge(dsToImport.Tables[0]);
                    }
                    bResult = true;
                }
                catch (Exception ex)
                {
                    SystemClass.MessageClass.ErrorHandling("Exception", ex, true, ex.Message, "ExportData.ImportFromClipboard()");
                    bResult = false;
                }
            }
            else
            {
                SystemClass.MessageClass.Show("NoExorpted", "Import From Clipboard");
                bResult = true;
            }
            return bResult;
        }

        /// <summary>
        /// Loads a grid layout from a chosen XML file, then passes the grid to
        /// UIGeneral.SaveGridLayout with an empty second argument; returns true only when a file
        /// was chosen and both calls succeed.
        /// </summary>
        public static bool ImportLayout(BrironexTrueDbGridNew dgToImport)
        {
            bool bResult = false;
            OpenFileDialog oOFE = new OpenFileDialog();
            try
            {
                oOFE.Filter = "XML Files(*.xml)|*.xml";
                oOFE.Title = "Select an XML File";
                DialogResult oResult = oOFE.ShowDialog();
                // Both a non-empty name and OK are required; Cancel or an empty name returns false
                // without changing the grid.
                if ((oOFE.FileName != "") && (oResult == DialogResult.OK))
                {
                    dgToImport.LoadLayout(oOFE.FileName);
                    UIGeneral.SaveGridLayout(dgToImport, "");
                    bResult = true;
                }
            }
            catch (Exception ex)
            {
                SystemClass.MessageClass.ErrorHandling("Exception", ex, true, ex.Message, "ImportLayout");
                bResult = false;
            }
            oOFE.Dispose();
            return bResult;
        }
        #endregion Excel
    }
}
