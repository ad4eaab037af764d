using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using C1.Win.C1TrueDBGrid;
using GeneralClass;
using SystemClass;
using wsTrekkerWinServices;
using Excel = Microsoft.Office.Interop.Excel;

namespace BaseForms
{
    /// <summary>
    /// Helpers shared by the screens: combo lists from the server, captions from the caption
    /// master, grid and drop-down layouts kept by the server (tblGridLayouts: FormName, GridName,
    /// GridXMLFile), tick-list filters, Excel imports, unique-ID generation, images, fonts, the
    /// customer-display port, help and the mail address completion.
    /// </summary>
    public static class UIGeneral
    {
        #region Combo lists

        public static void FillCombo(BrironexControls.BrironexComboBox Combo, string TableName, string ValueField)
        {
            FillList(Combo, TableName, ValueField, ValueField, "");
        }

        public static void FillCombo(BrironexControls.BrironexComboBox Combo, string TableName, string ValueField, string TextField)
        {
            FillList(Combo, TableName, ValueField, TextField, "");
        }

        /// <summary>
        /// Lists the rows of the table matching Filter (DataTable.Select syntax), FilterColumn
        /// fetched with them.
        /// </summary>
        public static void FillCombo(BrironexControls.BrironexComboBox Combo, string TableName, string ValueField, string TextField, string FilterColumn, string Filter)
        {
            FillList(Combo, TableName, ValueField, TextField, Filter, FilterColumn);
        }

        /// <summary>
        /// As the filtered FillCombo; IsAlias turns on the choice by the list's Alias column.
        /// </summary>
        public static void FillCombo(BrironexControls.BrironexComboBox Combo, string TableName, string ValueField, string TextField, string FilterColumn, string Filter, bool IsAlias)
        {
            FillList(Combo, TableName, ValueField, TextField, Filter, FilterColumn);
            Combo.IsAlias = IsAlias;
        }

        /// <summary>
        /// As the filtered FillCombo, with AliasColumn (the product's short code, "Alias") fetched
        /// too, so that typing it chooses the row when IsAlias.
        /// </summary>
        public static void FillCombo(BrironexControls.BrironexComboBox Combo, string TableName, string ValueField, string TextField, string FilterColumn, string Filter, string AliasColumn, bool IsAlias)
        {
            FillList(Combo, TableName, ValueField, TextField, Filter, FilterColumn, AliasColumn);
            Combo.IsAlias = IsAlias;
        }

        /// <summary>
        /// Binds the value and text columns (and the extra ones) of the table's rows, in text
        /// order, as the combo's list; only the text column is shown.
        /// </summary>
        private static void FillList(BrironexControls.BrironexComboBox Combo, string TableName, string ValueField, string TextField, string Filter, params string[] Extra)
        {
            DataTable dtList;
            List<string> lstFields = new List<string> { ValueField, TextField };
            lstFields.AddRange(Extra);
            using (wsGeneralService objwsGeneral = new wsGeneralService())
            {
                dtList = objwsGeneral.wsGetList(TableName, lstFields.ToArray(), Filter, TextField).Tables[0];
            }
            Combo.ValueMem = ValueField;
            Combo.DisplayMem = TextField;
            Combo.SetData(dtList, TextField, ValueField);
            foreach (C1.Win.C1List.C1DisplayColumn dc in Combo.Splits[0].DisplayColumns)
                dc.Visible = dc.DataColumn.DataField == TextField;
            Combo.Splits[0].DisplayColumns[TextField].AutoSize();
        }

        /// <summary>
        /// The scheme discount types: SchemeDiscTypeDesc shown, SchemeDiscType the code
        /// (P percent, A amount per unit).
        /// </summary>
        public static DataTable GetSchemeDiscType()
        {
            DataTable dtTypes = new DataTable("SchemeDiscType");
            dtTypes.Columns.Add("SchemeDiscTypeDesc", typeof(string));
            dtTypes.Columns.Add("SchemeDiscType", typeof(string));
            dtTypes.Rows.Add("%", "P");
            dtTypes.Rows.Add("Rs./Unit", "A");
            return dtTypes;
        }

        #endregion

        #region Captions

        /// <summary>
        /// The caption-master text of a name (a right, a label), or the name itself when the
        /// master has none.
        /// </summary>
        public static string GetLangCaptions(string Caption)
        {
            DataRow[] drRows = General.gbldsCaptions.Tables[0].Select("ControlName = '" + Caption.Replace("'", "''") + "'");
            string strText = drRows.Length > 0 ? BrironexConvert.ToString(drRows[0]["EnglishName"]) : "";
            return strText != "" ? strText : Caption;
        }

        /// <summary>
        /// Captions the grid's columns from the caption master rows of the form (ControlName the
        /// column's field).
        /// </summary>
        public static void SetColumns(BrironexControls.BrironexTrueDbGridNew dg, string FormName)
        {
            SetCaptions(dg, FormName);
        }

        public static void SetDropdownCaption(C1TrueDBDropdown dd)
        {
            SetCaptions(dd, dd.Name);
        }

        /// <summary>
        /// Captions the combo's columns from the caption master rows kept under the combo's name.
        /// </summary>
        public static void SetComboCaption(BrironexControls.BrironexComboBox Combo)
        {
            foreach (DataRow dr in CaptionRows(Combo.Name))
            {
                foreach (C1.Win.C1List.C1DataColumn dcColumn in Combo.Columns)
                {
                    if (string.Equals(dcColumn.DataField, BrironexConvert.ToString(dr["ControlName"]), StringComparison.OrdinalIgnoreCase))
                        dcColumn.Caption = BrironexConvert.ToString(dr["EnglishName"]);
                }
            }
        }

        private static void SetCaptions(C1TrueDBGrid dg, string FormName)
        {
            foreach (DataRow dr in CaptionRows(FormName))
            {
                foreach (C1DataColumn dcColumn in dg.Columns)
                {
                    if (string.Equals(dcColumn.DataField, BrironexConvert.ToString(dr["ControlName"]), StringComparison.OrdinalIgnoreCase))
                        dcColumn.Caption = BrironexConvert.ToString(dr["EnglishName"]);
                }
            }
        }

        /// <summary>
        /// The caption master rows of a form or control (FormName, ControlName, EnglishName).
        /// </summary>
        private static DataRow[] CaptionRows(string FormName)
        {
            DataTable dtCaptions = General.gbldsCaptions.Tables[0];
            if (!dtCaptions.Columns.Contains("FormName"))
                return new DataRow[0];
            return dtCaptions.Select("FormName = '" + (FormName ?? "").Replace("'", "''") + "'");
        }

        #endregion

        #region Grid layouts

        /// <summary>
        /// Applies the layout saved for the grid (by its name) under FormName. A grid that has no
        /// columns yet gets the saved ones, which a later binding that holds its fields keeps.
        /// </summary>
        public static void LoadLayout(BrironexControls.BrironexTrueDbGridNew dg, string FormName)
        {
            string strLayout = GetLayout(FormName, dg.Name);
            if (strLayout == "")
                return;
            if (dg.Columns.Count == 0)
            {
                foreach (XmlElement xmlColumn in LayoutColumns(strLayout))
                    dg.Columns.Add(new C1DataColumn(xmlColumn.GetAttribute("Caption"), xmlColumn.GetAttribute("DataField"), typeof(string)));
            }
            ApplyLayout(dg, strLayout);
        }

        /// <summary>
        /// Loads the saved layout; a row height above 15 also scales the font and the caption and
        /// footer heights (a height of 20 gives a 10 point font).
        /// </summary>
        public static void LoadFontLayout(BrironexControls.BrironexTrueDbGridNew dg, string FormName)
        {
            LoadLayout(dg, FormName);
            if (dg.RowHeight > 15)
            {
                dg.Style.Font = new Font(dg.Style.Font.FontFamily.Name, dg.RowHeight * 0.5f);
                dg.Splits[0].ColumnCaptionHeight = (int)(dg.RowHeight * 1.5);
                dg.Splits[0].ColumnFooterHeight = (int)(dg.RowHeight * 0.85);
            }
        }

        /// <summary>
        /// Saves the grid's layout under FormName and GridName, for all users.
        /// </summary>
        public static void SaveLayout(BrironexControls.BrironexTrueDbGridNew dg, string GridName, string FormName)
        {
            SaveLayout(dg, GridName, FormName, false, "");
        }

        /// <summary>
        /// Saves the grid's layout under FormName and GridName; as a default (IsDefault), for the
        /// roles of Roles (the role window's list, -1 for all users).
        /// </summary>
        public static void SaveLayout(BrironexControls.BrironexTrueDbGridNew dg, string GridName, string FormName, bool IsDefault, string Roles)
        {
            string strLayout;
            using (MemoryStream msLayout = new MemoryStream())
            {
                dg.SaveLayout(msLayout);
                msLayout.Position = 0;
                strLayout = new StreamReader(msLayout, true).ReadToEnd();
            }
            using (wsGeneralService objwsGeneral = new wsGeneralService())
            {
                objwsGeneral.wsSaveGridLayouts(strLayout, FormName, GridName, IsDefault, Roles);
            }
        }

        /// <summary>
        /// Saves the grid's layout as its form's ("" takes the name of the form holding it).
        /// </summary>
        public static void SaveGridLayout(BrironexControls.BrironexTrueDbGridNew dg, string FormName)
        {
            SaveLayout(dg, dg.Name, FormName == "" ? dg.FindForm().Name : FormName);
        }

        /// <summary>
        /// Lets the user set the grid's columns (shown, focusable, locked) in the Set Grid Layout
        /// window; saving applies and keeps them under FormName (for the roles chosen with Set For
        /// All Users), restoring removes the saved layout (seen when the form opens again).
        /// </summary>
        public static void SetGridLayout(BrironexControls.BrironexTrueDbGridNew dg, Form Owner, string FormName, bool IsAllowFocusColumn, bool IsPurchase, bool IsUserDefOption)
        {
            DataTable dtColumns = new DataTable("GridLayout");
            dtColumns.Columns.Add("FieldName", typeof(string));
            dtColumns.Columns.Add("Caption", typeof(string));
            dtColumns.Columns.Add("Visible", typeof(bool));
            dtColumns.Columns.Add("AllowFocus", typeof(bool));
            dtColumns.Columns.Add("Locked", typeof(bool));
            dtColumns.Columns.Add("DataType", typeof(string));
            dtColumns.Columns.Add("Extra", typeof(string));
            foreach (C1DisplayColumn dc in dg.Splits[0].DisplayColumns)
                dtColumns.Rows.Add(dc.DataColumn.DataField, dc.DataColumn.Caption, dc.Visible, dc.AllowFocus, dc.Locked, dc.DataColumn.DataType.Name, "");

            frmPrintOptionWindow frmLayout = new frmPrintOptionWindow(dtColumns, IsAllowFocusColumn, IsPurchase, IsUserDefOption);
            frmLayout.ShowDialog(Owner);
            if (frmLayout.IsSave)
            {
                dtColumns = frmLayout.GetMyTable();
                for (int i = 0; i < dtColumns.Rows.Count; i++)
                {
                    C1DisplayColumn dc = dg.Splits[0].DisplayColumns[i];
                    dc.Visible = BrironexConvert.ToBoolean(dtColumns.Rows[i]["Visible"]);
                    dc.AllowFocus = BrironexConvert.ToBoolean(dtColumns.Rows[i]["AllowFocus"]);
                    dc.Locked = BrironexConvert.ToBoolean(dtColumns.Rows[i]["Locked"]);
                }
                SaveLayout(dg, dg.Name, FormName, frmLayout.SetAsDefault, frmLayout.strFilterRole);
            }
            else if (frmLayout.IsRestore)
            {
                using (wsGeneralService objwsGeneral = new wsGeneralService())
                {
                    objwsGeneral.wsGridLayoutsDelete(FormName, dg.Name);
                }
            }
            frmLayout.Dispose();
        }

        /// <summary>
        /// Puts the drop-down's columns in the order of the layout saved for it (under "DropDown"
        /// and its name) and applies that layout.
        /// </summary>
        public static void SetColumnSequence(C1TrueDBDropdown dd)
        {
            string strLayout = GetLayout("DropDown", dd.Name);
            if (strLayout == "")
                return;
            int iPosition = 0;
            foreach (XmlElement xmlSaved in LayoutColumns(strLayout))
            {
                int i = dd.Columns.IndexOf(xmlSaved.GetAttribute("DataField"));
                if (i < 0 || dd.Columns[i].DataField != xmlSaved.GetAttribute("DataField"))
                    continue;
                if (i != iPosition)
                {
                    C1DataColumn dcColumn = dd.Columns[i];
                    C1DisplayColumn dcBefore = dd.Splits[0].DisplayColumns[i];
                    bool IsVisible = dcBefore.Visible, IsLocked = dcBefore.Locked, IsAllowFocus = dcBefore.AllowFocus;
                    int iWidth = dcBefore.Width;
                    dd.Columns.RemoveAt(i);
                    dd.Columns.Insert(iPosition, dcColumn);
                    C1DisplayColumn dcAfter = dd.Splits[0].DisplayColumns[iPosition];
                    dcAfter.Visible = IsVisible;
                    dcAfter.Locked = IsLocked;
                    dcAfter.AllowFocus = IsAllowFocus;
                    dcAfter.Width = iWidth;
                }
                iPosition++;
            }
            ApplyLayout(dd, strLayout);
        }

        /// <summary>
        /// The layout XML saved under a form and grid name, or "".
        /// </summary>
        private static string GetLayout(string FormName, string GridName)
        {
            using (wsGeneralService objwsGeneral = new wsGeneralService())
            {
                DataTable dtLayouts = objwsGeneral.wsGetGridLayouts(FormName, GridName).Tables[0];
                return dtLayouts.Rows.Count > 0 ? BrironexConvert.ToString(dtLayouts.Rows[0]["GridXMLFile"]) : "";
            }
        }

        private static void ApplyLayout(C1TrueDBGrid dg, string Layout)
        {
            using (MemoryStream msLayout = new MemoryStream(Encoding.UTF8.GetBytes(Layout)))
            {
                dg.LoadLayout(msLayout);
            }
        }

        private static IEnumerable<XmlElement> LayoutColumns(string Layout)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(Layout);
            List<XmlElement> lstColumns = new List<XmlElement>();
            foreach (XmlElement xmlColumn in xmlDoc.GetElementsByTagName("Column"))
                lstColumns.Add(xmlColumn);
            return lstColumns;
        }

        #endregion

        #region Filters

        public static DataSet FilterData(DataSet dsList, string[,] Columns, ref bool IsRefreshList, string Title, string KeyColumn)
        {
            return FilterData(dsList, Columns, ref IsRefreshList, Title, KeyColumn, false);
        }

        /// <summary>
        /// Shows the list's Columns ({field, caption, width}) in the tick-list window titled
        /// Title (all ticked the first time when DefaultSelected). OK keeps the ticks in the
        /// list's CheckIt column, shown again at the next call, and clears IsRefreshList so the
        /// caller keeps the list. Tables[0] of the result holds the KeyColumn value (PKID) of
        /// each ticked row; Cancel leaves the ticks as they were.
        /// </summary>
        public static DataSet FilterData(DataSet dsList, string[,] Columns, ref bool IsRefreshList, string Title, string KeyColumn, bool DefaultSelected)
        {
            DataTable dtList = dsList.Tables[0];
            // The window copies the ticks of its shared dsList by position: it gets this list's
            // own ticks, or none the first time.
            DataSet dsTicks = new DataSet();
            if (dtList.Columns.Contains("CheckIt"))
            {
                DataTable dtTicks = dsTicks.Tables.Add();
                dtTicks.Columns.Add("CheckIt", typeof(bool));
                foreach (DataRow dr in dtList.Rows)
                    dtTicks.Rows.Add(dr["CheckIt"]);
            }
            frmMultiSelectionBase.dsList = dsTicks;

            frmMultiSelectionBase frmList = new frmMultiSelectionBase(dsList, Columns, Title, 350, 300, new Point(115, 130), DefaultSelected);
            frmList.ShowDialog();
            if (!frmList.IsCancel && frmMultiSelectionBase.dsList.Tables.Count > 0)
            {
                DataTable dtTicked = frmMultiSelectionBase.dsList.Tables[0];
                if (!dtList.Columns.Contains("CheckIt"))
                    dtList.Columns.Add("CheckIt", typeof(bool));
                for (int i = 0; i < dtList.Rows.Count && i < dtTicked.Rows.Count; i++)
                    dtList.Rows[i]["CheckIt"] = dtTicked.Rows[i]["CheckIt"];
                IsRefreshList = false;
            }
            frmList.Dispose();

            DataSet dsFilter = new DataSet();
            DataTable dtSelected = dsFilter.Tables.Add();
            dtSelected.Columns.Add("PKID", dtList.Columns[KeyColumn].DataType);
            if (dtList.Columns.Contains("CheckIt"))
            {
                foreach (DataRow dr in dtList.Select("CheckIt = True"))
                    dtSelected.Rows.Add(dr[KeyColumn]);
            }
            return dsFilter;
        }

        /// <summary>
        /// The values of FilterColumn in the rows ticked (CheckIt) in the tick-list result, as
        /// a PKID table (DataType "string" text, otherwise Int64) in dtFilter and its XML; null
        /// when none is ticked.
        /// </summary>
        public static string GetXMLFromFilter(DataSet dsFilter, string DataType, string FilterColumn, ref DataTable dtFilter)
        {
            DataSet dsXml = new DataSet();
            DataTable dtSelected = dsXml.Tables.Add();
            dtSelected.Columns.Add("PKID", DataType == "string" ? typeof(string) : typeof(long));
            DataTable dtList = dsFilter.Tables[0];
            if (dtList.Columns.Contains("CheckIt"))
            {
                foreach (DataRow dr in dtList.Select("CheckIt = True"))
                    dtSelected.Rows.Add(dr[FilterColumn]);
            }
            dtFilter = dtSelected;
            return dtSelected.Rows.Count > 0 ? dsXml.GetXml() : null;
        }

        #endregion

        #region Excel

        /// <summary>
        /// Every used row of the sheet (from its first used cell) as a row of text columns F1, F2…
        /// (the cells as shown).
        /// </summary>
        public static DataTable ExcelSheetToTable(Excel.Worksheet Sheet)
        {
            List<object[]> lstCells = SheetCells(Sheet, true);
            DataTable dtSheet = new DataTable(Sheet.Name);
            int iColumns = lstCells.Count > 0 ? lstCells[0].Length : 0;
            for (int c = 1; c <= iColumns; c++)
                dtSheet.Columns.Add("F" + c, typeof(string));
            foreach (object[] objRow in lstCells)
                dtSheet.Rows.Add(objRow);
            return dtSheet;
        }

        /// <summary>
        /// The sheets of a workbook (.xls/.xlsx), one table each named as the sheet: the first
        /// used row gives the column names (F1, F2… where blank or repeated), the rows after it
        /// the values as shown; blank rows are left out.
        /// </summary>
        public static DataSet ImportFromExcelds(string FileName)
        {
            DataSet dsExcel = new DataSet();
            Excel.Application app = new Excel.Application();
            Excel.Workbook wb = app.Workbooks.Open(FileName);
            foreach (Excel.Worksheet sheet in wb.Worksheets)
            {
                List<object[]> lstCells = SheetCells(sheet, true);
                DataTable dtSheet = new DataTable(sheet.Name);
                object[] objHeader = lstCells.Count > 0 ? lstCells[0] : new object[0];
                for (int c = 0; c < objHeader.Length; c++)
                {
                    string strName = BrironexConvert.ToString(objHeader[c]).Trim();
                    dtSheet.Columns.Add(strName == "" || dtSheet.Columns.Contains(strName) ? "F" + (c + 1) : strName, typeof(string));
                }
                for (int r = 1; r < lstCells.Count; r++)
                {
                    if (!IsBlankRow(lstCells[r]))
                        dtSheet.Rows.Add(lstCells[r]);
                }
                dsExcel.Tables.Add(dtSheet);
            }
            wb.Close(false);
            app.Quit();
            return dsExcel;
        }

        /// <summary>
        /// Reads the first sheet of a workbook into Tables[0] of dsImport: the first row naming
        /// one of its columns (name or caption, any case) is the heading, the rows under it give
        /// the values of the columns so named, in their types; blank rows are left out.
        /// </summary>
        public static void ImportFromExcelNew(DataSet dsImport, string FileName)
        {
            DataTable dtTarget = dsImport.Tables[0];
            Excel.Application app = new Excel.Application();
            Excel.Workbook wb = app.Workbooks.Open(FileName);
            List<object[]> lstValues = SheetCells(wb.Worksheets[1], false);
            List<object[]> lstTexts = SheetCells(wb.Worksheets[1], true);
            wb.Close(false);
            app.Quit();

            for (int h = 0; h < lstTexts.Count; h++)
            {
                DataColumn[] dcMap = new DataColumn[lstTexts[h].Length];
                bool IsHeading = false;
                for (int c = 0; c < dcMap.Length; c++)
                {
                    string strHeading = BrironexConvert.ToString(lstTexts[h][c]).Trim();
                    foreach (DataColumn dc in dtTarget.Columns)
                    {
                        if (string.Equals(dc.ColumnName, strHeading, StringComparison.OrdinalIgnoreCase) ||
                            string.Equals(dc.Caption, strHeading, StringComparison.OrdinalIgnoreCase))
                        {
                            dcMap[c] = dc;
                            IsHeading = true;
                            break;
                        }
                    }
                }
                if (!IsHeading)
                    continue;
                for (int r = h + 1; r < lstValues.Count; r++)
                {
                    if (IsBlankRow(lstTexts[r]))
                        continue;
                    DataRow drNew = dtTarget.NewRow();
                    for (int c = 0; c < dcMap.Length; c++)
                    {
                        if (dcMap[c] == null)
                            continue;
                        object objValue = lstValues[r][c];
                        if (objValue == null || BrironexConvert.ToString(lstTexts[r][c]).Trim() == "")
                            drNew[dcMap[c]] = DBNull.Value;
                        else if (dcMap[c].DataType == typeof(string))
                            drNew[dcMap[c]] = lstTexts[r][c];
                        else if (dcMap[c].DataType == typeof(bool))
                            drNew[dcMap[c]] = BrironexConvert.ToBoolean(objValue);
                        else
                            drNew[dcMap[c]] = Convert.ChangeType(objValue, dcMap[c].DataType, CultureInfo.CurrentCulture);
                    }
                    dtTarget.Rows.Add(drNew);
                }
                return;
            }
        }

        /// <summary>
        /// Whether every cell of the row is empty or blank.
        /// </summary>
        private static bool IsBlankRow(object[] objRow)
        {
            foreach (object objCell in objRow)
            {
                if (BrironexConvert.ToString(objCell).Trim() != "")
                    return false;
            }
            return true;
        }

        /// <summary>
        /// The cells of the sheet's used range, row by row: the text shown, or the values (null
        /// when empty).
        /// </summary>
        private static List<object[]> SheetCells(Excel.Worksheet Sheet, bool AsText)
        {
            Excel.Range used = Sheet.UsedRange;
            int iRows = used.Rows.Count, iColumns = used.Columns.Count;
            List<object[]> lstCells = new List<object[]>();
            for (int r = 1; r <= iRows; r++)
            {
                object[] objRow = new object[iColumns];
                for (int c = 1; c <= iColumns; c++)
                {
                    Excel.Range cell = used.Cells[r, c];
                    objRow[c - 1] = AsText ? cell.Text : cell.Value;
                }
                lstCells.Add(objRow);
            }
            return lstCells;
        }

        #endregion

        #region Unique IDs and barcodes

        /// <summary>
        /// Numbers the unique IDs of a line of product ProdID up to Quantity: in the column
        /// DataField (UniqueID or a PromptVal the product has; otherwise the first of these), the
        /// line's empty cells and then new rows get the values after the last one given, its
        /// trailing number counted on ("SN009" gives SN010, SN011…; a value without a number gets
        /// 1, 2…), skipping values the product already has. New rows take the product, lot,
        /// location and user, ModeForm 0 and NoOfPrompt, and, when IsInward, the line number
        /// SrNo as InTrnSrNo.
        /// </summary>
        public static void UniqueIDAutoGenerate(ref DataTable dtUnique, int Quantity, string DataField, long ProdID, long LotID, long LocationID, long SrNo, bool IsInward, int NoOfPrompt)
        {
            if (DataField != "UniqueID" && !(DataField.StartsWith("PromptVal") && BrironexConvert.ToInt32(DataField.Substring(9)) >= 1 && BrironexConvert.ToInt32(DataField.Substring(9)) <= NoOfPrompt))
                DataField = NoOfPrompt > 0 ? "PromptVal1" : "UniqueID";
            string strProduct = "FKProdID = " + ProdID;
            string strLine = strProduct + (IsInward && dtUnique.Columns.Contains("InTrnSrNo") ? " AND InTrnSrNo = " + SrNo : "")
                + (dtUnique.Columns.Contains("ModeForm") ? " AND (ModeForm IS NULL OR ModeForm <> 2)" : "");
            DataRow[] drLine = dtUnique.Select(strLine);
            HashSet<string> hsUsed = new HashSet<string>();
            foreach (DataRow dr in dtUnique.Select(strProduct))
                hsUsed.Add(BrironexConvert.ToString(dr[DataField]).Trim());

            string strLast = "";
            foreach (DataRow dr in drLine)
            {
                if (BrironexConvert.ToString(dr[DataField]).Trim() != "")
                    strLast = BrironexConvert.ToString(dr[DataField]).Trim();
            }
            int iDigits = strLast.Length - strLast.TrimEnd('0', '1', '2', '3', '4', '5', '6', '7', '8', '9').Length;
            string strPrefix = strLast.Substring(0, strLast.Length - iDigits);
            string strNumber = iDigits > 0 ? strLast.Substring(strPrefix.Length) : "0";

            foreach (DataRow dr in drLine)
            {
                if (BrironexConvert.ToString(dr[DataField]).Trim() == "")
                    dr[DataField] = NextUniqueID(strPrefix, ref strNumber, hsUsed);
            }
            for (int i = drLine.Length; i < Quantity; i++)
            {
                DataRow drNew = dtUnique.NewRow();
                drNew[DataField] = NextUniqueID(strPrefix, ref strNumber, hsUsed);
                SetIfColumn(drNew, "FKProdID", ProdID);
                SetIfColumn(drNew, "FKLotID", LotID);
                SetIfColumn(drNew, "FKLocationID", LocationID);
                SetIfColumn(drNew, "FKUserID", General.objSystemDef.UserID);
                SetIfColumn(drNew, "ModeForm", 0);
                SetIfColumn(drNew, "NoOfPrompt", NoOfPrompt);
                if (IsInward)
                    SetIfColumn(drNew, "InTrnSrNo", SrNo);
                dtUnique.Rows.Add(drNew);
            }
        }

        /// <summary>
        /// The next value after Number with the prefix that the product has not used yet; it is
        /// counted as used.
        /// </summary>
        private static string NextUniqueID(string Prefix, ref string Number, HashSet<string> Used)
        {
            string strValue;
            do
            {
                Number = NextNumber(Number);
                strValue = Prefix + Number;
            } while (Used.Contains(strValue));
            Used.Add(strValue);
            return strValue;
        }

        /// <summary>
        /// The decimal digits counted on by one, keeping their width ("009" gives "010", "99"
        /// gives "100").
        /// </summary>
        private static string NextNumber(string Digits)
        {
            char[] chDigits = Digits.ToCharArray();
            for (int i = chDigits.Length - 1; i >= 0; i--)
            {
                if (chDigits[i] != '9')
                {
                    chDigits[i]++;
                    return new string(chDigits);
                }
                chDigits[i] = '0';
            }
            return "1" + new string(chDigits);
        }

        private static void SetIfColumn(DataRow Row, string Column, object Value)
        {
            if (Row.Table.Columns.Contains(Column))
                Row[Column] = Value;
        }

        /// <summary>
        /// Gives the lots of the barcode print (FKProdID) the product master's columns they lack
        /// (Product, Strength, Alias…), taken from the product's row (PKProdID).
        /// </summary>
        public static void SetBarCodeTable(DataTable dtBarCode, DataTable dtProduct)
        {
            List<DataColumn> lstAdded = new List<DataColumn>();
            foreach (DataColumn dc in dtProduct.Columns)
            {
                if (!dtBarCode.Columns.Contains(dc.ColumnName))
                    lstAdded.Add(dtBarCode.Columns.Add(dc.ColumnName, dc.DataType));
            }
            foreach (DataRow drBarCode in dtBarCode.Rows)
            {
                foreach (DataRow drProduct in dtProduct.Rows)
                {
                    if (BrironexConvert.ToInt64(drProduct["PKProdID"]) != BrironexConvert.ToInt64(drBarCode["FKProdID"]))
                        continue;
                    foreach (DataColumn dc in lstAdded)
                        drBarCode[dc] = drProduct[dc.ColumnName];
                    break;
                }
            }
            dtBarCode.AcceptChanges();
        }

        #endregion

        #region Images, fonts, port and help

        public static string GetResizedImage(string FileName, int Width, int Height)
        {
            using (Image image = Image.FromFile(FileName))
            {
                return GetResizedImage(image, Width, Height);
            }
        }

        /// <summary>
        /// The image shrunk to fit Width by Height (its proportions kept; a smaller image stays
        /// as it is), as JPEG in base64.
        /// </summary>
        public static string GetResizedImage(Image Picture, int Width, int Height)
        {
            double scale = 1;
            if (Width > 0 && Height > 0)
                scale = Math.Min(1, Math.Min((double)Width / Picture.Width, (double)Height / Picture.Height));
            using (Bitmap resized = new Bitmap(Math.Max(1, (int)(Picture.Width * scale)), Math.Max(1, (int)(Picture.Height * scale))))
            using (MemoryStream stream = new MemoryStream())
            {
                using (Graphics g = Graphics.FromImage(resized))
                {
                    g.Clear(Color.White);
                    g.DrawImage(Picture, 0, 0, resized.Width, resized.Height);
                }
                resized.Save(stream, ImageFormat.Jpeg);
                return BrironexConvert.ToBase64String(stream.ToArray());
            }
        }

        /// <summary>
        /// The labels' font of the system definitions; the default font's name or size where
        /// those are not set.
        /// </summary>
        public static Font GetSysDefFont(string FontName, float FontSize, FontStyle Style)
        {
            return new Font(string.IsNullOrEmpty(FontName) ? Control.DefaultFont.FontFamily.Name : FontName,
                FontSize > 0 ? FontSize : Control.DefaultFont.Size, Style);
        }

        /// <summary>
        /// A closed serial port with the settings SerialBaudRate, SerialParity, SerialDataBits and
        /// SerialStopBits (the port's defaults where a setting is missing); the caller names it.
        /// </summary>
        public static SerialPort GetSerialPort()
        {
            NameValueCollection settings = ConfigurationManager.AppSettings;
            SerialPort port = new SerialPort();
            if (!string.IsNullOrEmpty(settings["SerialBaudRate"]))
                port.BaudRate = BrironexConvert.ToInt32(settings["SerialBaudRate"]);
            if (!string.IsNullOrEmpty(settings["SerialParity"]))
                port.Parity = (Parity)Enum.Parse(typeof(Parity), settings["SerialParity"], true);
            if (!string.IsNullOrEmpty(settings["SerialDataBits"]))
                port.DataBits = BrironexConvert.ToInt32(settings["SerialDataBits"]);
            if (!string.IsNullOrEmpty(settings["SerialStopBits"]))
                port.StopBits = (StopBits)Enum.Parse(typeof(StopBits), settings["SerialStopBits"], true);
            return port;
        }

        /// <summary>
        /// Shows the help of a screen: the file HelpFormName (or the rights ID) .rtf or .txt in
        /// the Help folder beside the program, otherwise the tool tip of the screen's right.
        /// </summary>
        public static void OpenHelp(long FormID, string HelpFormName, BrironexControls.BrironexDynamicHelp hlpHelp, string Title)
        {
            string name = Path.Combine(General.gblstrExecutableDir, "Help", HelpFormName != "" ? HelpFormName : FormID.ToString());
            string help = File.Exists(name + ".rtf") ? name + ".rtf" : File.Exists(name + ".txt") ? name + ".txt" : "";
            if (help == "")
            {
                DataRow right = General.gbldsRights.Tables[0].Rows.Find(FormID);
                help = right != null ? BrironexConvert.ToString(right["ToolTip"]) : "";
            }
            hlpHelp.ShowHelp(Form.ActiveForm, Title, help);
        }

        #endregion

        #region Mail address completion

        /// <summary>
        /// The word being typed: the text from the last comma, semicolon or space before the
        /// caret up to it.
        /// </summary>
        public static string GetLastWord(BrironexControls.BrironexRichTextBox txtBox)
        {
            string before = txtBox.Text.Substring(0, Math.Min(txtBox.SelectionStart, txtBox.Text.Length));
            return before.Substring(before.LastIndexOfAny(new[] { ',', ';', ' ', '\n', '\t' }) + 1);
        }

        /// <summary>
        /// Lists the addresses (Email) whose address or name starts with Word, under the text
        /// box; true when there is one.
        /// </summary>
        public static bool fillWordList(string Word, DataSet dsWords, BrironexControls.BrironexListBox lstWords, BrironexControls.BrironexRichTextBox txtBox)
        {
            if (dsWords == null || dsWords.Tables.Count == 0)
                return false;
            foreach (DataRow row in dsWords.Tables[0].Rows)
            {
                string email = BrironexConvert.ToString(row["Email"]);
                if ((email.StartsWith(Word, StringComparison.OrdinalIgnoreCase) || BrironexConvert.ToString(row["Name"]).StartsWith(Word, StringComparison.OrdinalIgnoreCase))
                    && !lstWords.Items.Contains(email))
                    lstWords.Items.Add(email);
            }
            if (lstWords.Parent != null && txtBox.Parent != null)
                lstWords.Location = lstWords.Parent.PointToClient(txtBox.Parent.PointToScreen(new Point(txtBox.Left, txtBox.Bottom)));
            return lstWords.Items.Count > 0;
        }

        /// <summary>
        /// Puts the address chosen in the list in place of the word being typed and closes the list.
        /// </summary>
        public static void ReplaceCurrentWord(BrironexControls.BrironexRichTextBox txtBox, BrironexControls.BrironexListBox lstWords)
        {
            string word = GetLastWord(txtBox);
            int start = Math.Min(txtBox.SelectionStart, txtBox.Text.Length) - word.Length;
            string chosen = BrironexConvert.ToString(lstWords.SelectedItem);
            txtBox.Text = txtBox.Text.Substring(0, start) + chosen + txtBox.Text.Substring(start + word.Length);
            txtBox.SelectionStart = start + chosen.Length;
            lstWords.Visible = false;
        }

        #endregion
    }
}
