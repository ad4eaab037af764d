/*
 * Provides a ribbon button that lets the user choose document series and keeps the choice in
 * strFilterSeries as an XML list of PKID values. A click runs SetFilter, and GetFilter does the
 * same loading without any dialog. Both fill dsSeries from a web service: the accounts series list
 * when TranAlias is "DayBook", otherwise the report series for the location and alias. For
 * non-admin users both drop rows whose IsVisible is 0, then add a leading CheckIt column and set
 * the ticks. Both end in GetXMLFromFilter. The cached table is reused until TranAlias changes or
 * the table is empty, so set TranAlias before calling either method.
 */
using System;
using System.ComponentModel;
using System.Data;
using BaseForms;
using GeneralClass;

namespace Trekker07.Custom_Controls
{
    public class rbtnSeriesFilter : BrironexControls.BrironexRibbonButton
    {
        /// <summary>
        /// "DayBook" selects the accounts series service. Any other value goes to the report
        /// service, and GetFilter also searches it for substrings such as SINV or SRTN.
        /// </summary>
        public string TranAlias = "";
        /// <summary>
        /// Null when nothing is ticked. Otherwise it holds the XML written by GetXMLFromFilter.
        /// SetFilter also accepts a comma-separated ID list here.
        /// </summary>
        public string strFilterSeries;
        /// <summary>
        /// Read once, when the instance is created. Admins get an empty string and other users get
        /// their own UserLocationID, which SetFilter and GetFilter pass to the report service.
        /// </summary>
        public string strFilterLocation = SystemClass.General.objSystemDef.IsAdmin
            ? ""
            : SystemClass.General.objSystemDef.UserLocationID;

        /// <summary>
        /// After loading, column 0 is CheckIt. After a confirmed dialog, this holds a copy of the
        /// dialog's list.
        /// </summary>
        public DataSet dsSeries = new DataSet();
        /// <summary>
        /// Alias that dsSeries was last loaded for. A different TranAlias forces a reload on the
        /// next SetFilter or GetFilter.
        /// </summary>
        private string strLoadedTranAlias = "";
        /// <summary>
        /// Sent to wsGetAllSeries only by SetFilter; GetFilter does not pass it.
        /// </summary>
        public char DocType = 'B';
        private IContainer components;

        public rbtnSeriesFilter()
        {
            InitializeComponent();
            Click += btnSeriesFilterNew_Click;
        }

        public rbtnSeriesFilter(string Name, string Text, bool Visible)
        {
            InitializeComponent();
            base.Name = Name;
            base.Text = Text;
            base.Visible = Visible;
            Click += btnSeriesFilterNew_Click;
        }

        public void btnSeriesFilterNew_Click(object sender, EventArgs e)
        {
            SetFilter();
        }

        public void SetFilter()
        {
            // In the DayBook branch the ticks come from strFilterSeries. In the other branch they
            // come from the rows' PostInAc values when the table is loaded.
            if (TranAlias == "DayBook")
            {
                wsTrekkerWinServices.wsGeneralService objGService = new wsTrekkerWinServices.wsGeneralService();
                // Reloads only when there is no usable cached table or the alias has changed.
                // Otherwise the existing rows keep their CheckIt values.
                if (dsSeries == null || dsSeries.Tables.Count == 0 || dsSeries.Tables[0].Rows.Count == 0 ||
                    strLoadedTranAlias != TranAlias)
                {
                    dsSeries = objGService.wsGetAccountsSeriesList();
                    if (!SystemClass.General.objSystemDef.IsAdmin)
                    {
                        // Select returns a separate array, so removing rows from the table inside
                        // this loop does not disturb the loop.
                        DataRow[] cRows = dsSeries.Tables[0].Select("IsVisible = 0 ");
                        for (int i = 0; i < cRows.Length; i++)
                        {
                            dsSeries.Tables[0].Rows.Remove(cRows[i]);
                        }
                    }

                    // The column is moved to ordinal 0, so later code can set ticks by index 0 and
                    // the picker shows it first.
                    dsSeries.Tables[0].Columns.Add("CheckIt", typeof(bool));
                    dsSeries.Tables[0].Columns[dsSeries.Tables[0].Columns.Count - 1].SetOrdinal(0);
                    strLoadedTranAlias = TranAlias;
                }

                // Read as the stored PKID XML, or else as a comma-separated ID list. For example,
                // "3,7," ticks series 3 and 7, and the empty item after the trailing comma is skipped.
                if (!string.IsNullOrEmpty(strFilterSeries))
                {
                    string[] str;
                    // A leading '<' (after leading whitespace) marks the XML form written by
                    // GetXMLFromFilter. Anything else is treated as a list.
                    if (strFilterSeries.TrimStart().StartsWith("<"))
                    {
                        DataSet dsFilter = new DataSet();
                        dsFilter.ReadXml(new System.IO.StringReader(strFilterSeries));
                        // If the XML produces no table, the array is empty and every series ends
                        // up unticked.
                        str = new string[dsFilter.Tables.Count > 0 ? dsFilter.Tables[0].Rows.Count : 0];
                        for (int j = 0; j < str.Length; j++)
                        {
                            str[j] = BrironexConvert.ToString(dsFilter.Tables[0].Rows[j]["PKID"]);
                        }
                    }
                    else
                    {
                        str = strFilterSeries.Split(',');
                    }
                    // Every tick is cleared first, so only the listed IDs are ticked afterwards.
                    foreach (DataRow dr in dsSeries.Tables[0].Rows)
                    {
                        dr["CheckIt"] = 0;
                    }

                    for (int i = 0; i < str.Length; i++)
                    {
                        if (str[i] != string.Empty)
                        {
                            // An ID with no matching PKSeriesID row is ignored.
                            DataRow[] row = dsSeries.Tables[0].Select("PKSeriesID='" + str[i] + "'");
                            if (row.Length > 0)
                            {
                                foreach (DataRow dr in row)
                                {
                                    dr["CheckIt"] = 1;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // An empty or null filter leaves every series unticked.
                    foreach (DataRow dr in dsSeries.Tables[0].Rows)
                    {
                        dr["CheckIt"] = 0;
                    }
                }
            }
            else
            {
                wsTrekkerWinServices.wsReports objReport = new wsTrekkerWinServices.wsReports();
                if (dsSeries == null || dsSeries.Tables.Count == 0 || dsSeries.Tables[0].Rows.Count == 0 ||
                    strLoadedTranAlias != TranAlias)
                {
                    // This branch ignores strFilterSeries. When the table is reused from the
                    // cache, the ticks left from the last confirmed dialog remain.
                    dsSeries = objReport.wsGetAllSeries(strFilterLocation, TranAlias, DocType,SystemClass.General.objSystemDef.RestrictedSeries);
                    if (!SystemClass.General.objSystemDef.IsAdmin)
                    {
                        DataRow[] cRows = dsSeries.Tables[0].Select("IsVisible = 0 ");
                        for (int i = 0; i < cRows.Length; i++)
                        {
                            dsSeries.Tables[0].Rows.Remove(cRows[i]);
                        }
                    }

                    dsSeries.Tables[0].Columns.Add("CheckIt", typeof(bool));
                    dsSeries.Tables[0].Columns[dsSeries.Tables[0].Columns.Count - 1].SetOrdinal(0);
                    // Default ticks are copied from PostInAc into column 0, which is CheckIt.
                    for (int i = 0; i < dsSeries.Tables[0].Rows.Count; i++)
                    {
                        dsSeries.Tables[0].Rows[i][0] = dsSeries.Tables[0].Rows[i]["PostInAc"];
                    }

                    strLoadedTranAlias = TranAlias;
                }
            }

            // With no series rows, no dialog opens and strFilterSeries is left as it was.
            if (dsSeries.Tables[0].Rows.Count > 0)
            {
                // Each entry gives a column name, its caption and its width.
                string[,] headerString =
                {
                    {"Series", "Series", "50"},
                    {"TranName", "Transaction", "200"},
                    {"Description", "Description", "200"},
                    {"StockLocation", "Location", "200"}
                };

                // dsList is static and shared, so rows left from an earlier dialog are cleared and
                // cannot be taken as this dialog's result.
                if (frmMultiSelectionBase.dsList != null && frmMultiSelectionBase.dsList.Tables.Count > 0 &&
                    frmMultiSelectionBase.dsList.Tables.Count > 0)
                {
                    frmMultiSelectionBase.dsList.Tables[0].Rows.Clear();
                }

                frmMultiSelectionBase objList = new frmMultiSelectionBase(dsSeries, headerString, "Series", 350, 300,
                    new System.Drawing.Point(115, 130), false);
                objList.ShowDialog(OwnerControl.Parent);
                // The choice is taken only when the dialog was not cancelled and its list has
                // rows. Otherwise dsSeries and strFilterSeries are left as they were.
                if (!objList.IsCancel && frmMultiSelectionBase.dsList.Tables.Count > 0 &&
                    frmMultiSelectionBase.dsList.Tables[0].Rows.Count > 0)
                {
                    // Copy keeps the result apart from the shared dsList, which the next dialog
                    // clears.
                    dsSeries = frmMultiSelectionBase.dsList.Copy();
                    GetXMLFromFilter();
                }

                objList.Dispose();
            }
        }


        /// <summary>
        /// Loads the same series table as SetFilter and sets default ticks with no user
        /// interaction, then rebuilds strFilterSeries.
        /// </summary>
        public void GetFilter()
        {
            if (TranAlias == "DayBook")
            {
                wsTrekkerWinServices.wsGeneralService objGService = new wsTrekkerWinServices.wsGeneralService();
                if (dsSeries == null || dsSeries.Tables.Count == 0 || dsSeries.Tables[0].Rows.Count == 0 ||
                    strLoadedTranAlias != TranAlias)
                {
                    dsSeries = objGService.wsGetAccountsSeriesList();
                    if (!SystemClass.General.objSystemDef.IsAdmin)
                    {
                        DataRow[] cRows = dsSeries.Tables[0].Select("IsVisible = 0 ");
                        for (int i = 0; i < cRows.Length; i++)
                        {
                            dsSeries.Tables[0].Rows.Remove(cRows[i]);
                        }
                    }

                    dsSeries.Tables[0].Columns.Add("CheckIt", typeof(bool));
                    dsSeries.Tables[0].Columns[dsSeries.Tables[0].Columns.Count - 1].SetOrdinal(0);
                    strLoadedTranAlias = TranAlias;
                }

                // For DayBook every series is ticked, whatever strFilterSeries held before.
                foreach (DataRow dr in dsSeries.Tables[0].Rows)
                {
                    dr["CheckIt"] = 1;
                }
            }
            else
            {
                wsTrekkerWinServices.wsReports objReport = new wsTrekkerWinServices.wsReports();
                if (dsSeries == null || dsSeries.Tables.Count == 0 || dsSeries.Tables[0].Rows.Count == 0 || strLoadedTranAlias != TranAlias)
                {
                    dsSeries = objReport.wsGetAllSeries(strFilterLocation, TranAlias,SystemClass.General.objSystemDef.RestrictedSeries);

                    if (!SystemClass.General.objSystemDef.IsAdmin)
                    {
                        DataRow[] cRows = dsSeries.Tables[0].Select("IsVisible = 0 ");
                        for (int i = 0; i < cRows.Length; i++)
                        {
                            dsSeries.Tables[0].Rows.Remove(cRows[i]);
                        }
                    }

                    dsSeries.Tables[0].Columns.Add("CheckIt", typeof(bool));
                    dsSeries.Tables[0].Columns[dsSeries.Tables[0].Columns.Count - 1].SetOrdinal(0);
                    strLoadedTranAlias = TranAlias;
                }

                // For sales or purchase invoice and note aliases, each row takes its tick from
                // PostInAc. The exception is return rows (row TranAlias SRTN/PRTN) when the alias
                // also contains SRTN or PRTN, and SPSL/PPSL rows when the alias contains SPSL or
                // PPSL; those are forced on. Example: with alias "SINV,SRTN", an SRTN row is
                // ticked and an SINV row copies PostInAc. Any other alias ticks every row.
                for (int i = 0; i < dsSeries.Tables[0].Rows.Count; i++)
                {
                    if (TranAlias.Contains("SINV") || TranAlias.Contains("PINV") || TranAlias.Contains("SCRN") ||
                        TranAlias.Contains("PCRN") || TranAlias.Contains("SDRN") || TranAlias.Contains("PDRN"))
                    {
                        if (TranAlias.Contains("SRTN") || TranAlias.Contains("PRTN"))
                        {
                            if (BrironexConvert.ToString(dsSeries.Tables[0].Rows[i]["TranAlias"]) == "SRTN" || BrironexConvert.ToString(dsSeries.Tables[0].Rows[i]["TranAlias"]) == "PRTN")
                            {
                                dsSeries.Tables[0].Rows[i][0] = true;
                                continue;
                            }
                        }

                        if (TranAlias.Contains("SPSL") || TranAlias.Contains("PPSL"))
                        {
                            if (BrironexConvert.ToString(dsSeries.Tables[0].Rows[i]["TranAlias"]) == "SPSL" || BrironexConvert.ToString(dsSeries.Tables[0].Rows[i]["TranAlias"]) == "PPSL")
                            {
                                dsSeries.Tables[0].Rows[i][0] = true;
                                continue;
                            }
                        }
                        dsSeries.Tables[0].Rows[i][0] = dsSeries.Tables[0].Rows[i]["PostInAc"];
                    }
                    else
                    {
                        dsSeries.Tables[0].Rows[i][0] = true;
                    }
                }
            }

            // With no rows, strFilterSeries keeps its earlier value instead of being reset to
            // null.
            if (dsSeries.Tables[0].Rows.Count > 0)
            {
                GetXMLFromFilter();
            }
        }

        /// <summary>
        /// Builds strFilterSeries from the ticked rows of dsSeries. Each ticked PKSeriesID becomes
        /// a PKID row in a new one-table DataSet, and that DataSet is written out with GetXml.
        /// SetFilter reads this form back through ReadXml.
        /// </summary>
        private void GetXMLFromFilter()
        {
            // Reset first, so the result is null when nothing is ticked.
            strFilterSeries = null;
            // Commits pending row edits before the Select below.
            dsSeries.AcceptChanges();
            DataSet ds = new DataSet();
            ds.Tables.Add();
            ds.Tables[0].Columns.Add("PKID", typeof(long));
            DataRow dr;
            // Matches only rows whose CheckIt is true. Rows where it is false or DBNull are left
            // out.
            DataRow[] rows = dsSeries.Tables[0].Select("CheckIt=True");
            if (rows.Length > 0)
            {
                foreach (DataRow row in rows)
                {
                    dr = ds.Tables[0].NewRow();
                    dr["PKID"] = row["PKSeriesID"];
                    ds.Tables[0].Rows.Add(dr);
                }

                // For example, ticked series 3 and 7 give one table with two PKID rows, 3 and 7.
                strFilterSeries = ds.GetXml();
            }
        }

        /// <summary>
        /// Disposes the designer container and then the base button.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
