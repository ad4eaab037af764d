/*
 * Lets the user pick document series for a report and turns that choice into a filter string and
 * table. A click runs SetFilter, which calls GetSetFilter to load the series list into dsSeries
 * and tick rows from the current strFilterSeries, then shows frmMultiSelectionBase and reads the
 * ticked rows back from its static dsList. GetFilter fills the same list with default ticks and
 * shows no dialog. Both paths end in GetXMLFromFilter, except the DayBook case in SetFilter, which
 * writes a comma list instead. dsSeries, strLoadedTranAlias and strFilterSeries carry state
 * between calls, so a loaded list is reused until TranAlias changes.
 */
using System;
using System.Collections.Generic;
using BrironexControls;
using System.Windows.Forms;
using System.Data;
using GeneralClass;
using SystemClass;
using BaseForms; 

namespace Trekker07.Custom_Controls
{
    /// <summary>
    /// Button whose Click is wired to btnSeriesFilter_Click in InitializeComponent; the public
    /// fields below are its settings and results, set before a filter runs and read after it.
    /// </summary>
    public class btnSeriesFilter : BrironexButton
    {
        private System.ComponentModel.IContainer components;

        public btnSeriesFilter()
        {
            InitializeComponent();
        }
        public btnSeriesFilter(System.ComponentModel.IContainer container, int x, int y, int width, int height, int TabIndex, bool TabStop, string Text, string Name)
        {
            InitializeComponent();
            SetButtonProperty(container, x, y, width, height, TabIndex, TabStop, Text, Name);
        }
        public void btnSeriesFilter_Click(object sender, EventArgs e)
        {
            SetFilter(); 
        }
        /// <summary>
        /// Nothing happens when the loaded list has no rows. A cancelled dialog leaves dsSeries,
        /// strFilterSeries and dtFilter as they were.
        /// </summary>
        public void SetFilter()
        {
            GetSetFilter();
            if (dsSeries.Tables[0].Rows.Count > 0)
            {
                string[,] strEdit = new string[,] { { "Series", "Series", "50" }, 
                                                    { "TranName", "Transaction", "200" },
                                                    { "Description", "Description", "200" }
                                                };
                // dsList is static and shared by every frmMultiSelectionBase, so rows left in it
                // by an earlier dialog are cleared before this one opens.
                if (frmMultiSelectionBase.dsList != null && frmMultiSelectionBase.dsList.Tables.Count > 0)
                {
                    if (frmMultiSelectionBase.dsList.Tables.Count > 0)
                    {
                        frmMultiSelectionBase.dsList.Tables[0].Rows.Clear();
                    }
                }
                frmMultiSelectionBase mult = new frmMultiSelectionBase(dsSeries, strEdit, "Series", 350, 300, new System.Drawing.Point(115, 130), false);
                mult.ShowDialog();
                if (!mult.IsCancel)
                {
                    if(frmMultiSelectionBase.dsList.Tables.Count > 0)
                    {
                        if (frmMultiSelectionBase.dsList.Tables[0].Rows.Count > 0)
                        {
                            // Copy detaches the result from the shared static dsList, so clearing
                            // it for the next dialog does not empty dsSeries; the copy becomes the
                            // list GetSetFilter reuses next time.
                            dsSeries = frmMultiSelectionBase.dsList.Copy();
                            // DayBook keeps a comma list of IDs, each padded on the right to 12
                            // characters. Example: ticked IDs 5 and 17 give ",5" plus 11 spaces
                            // and ",17" plus 10 spaces, and the leading comma is then cut off. If
                            // nothing is ticked the string stays empty and dtFilter is left
                            // unchanged.
                            if (TranAlias == "DayBook")
                            {
                                strFilterSeries = "";
                                for (int i = 0; i < frmMultiSelectionBase.dsList.Tables[0].Rows.Count; i++)
                                {
                                    if (BrironexConvert.ToBoolean(frmMultiSelectionBase.dsList.Tables[0].Rows[i]["CheckIt"]))
                                    {
                                        strFilterSeries = strFilterSeries + "," + frmMultiSelectionBase.dsList.Tables[0].Rows[i]["PKSeriesID"].ToString().PadRight(12, ' ');
                                    }
                                }
                                if (strFilterSeries.Trim().Length != 0)
                                {
                                    if (strFilterSeries.Substring(0, 1) == ",")
                                    {
                                        strFilterSeries = strFilterSeries.Substring(1, strFilterSeries.Length - 1);
                                        if (TranAlias != "DayBook")
                                        {
                                            GetXMLFromFilter();
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Other aliases rebuild strFilterSeries as XML, and dtFilter, from
                                // the ticked rows of the copied list.
                                GetXMLFromFilter(); 
                            }
                            mult.Dispose();
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// "DayBook" switches both loaders to the accounts series list; any other value goes to
        /// wsGetAllSeries. Codes are tested with Contains, so one value can match several codes.
        /// </summary>
        public string TranAlias = ""; 
        /// <summary>
        /// Set once per instance: admins get an empty string and other users get their own location
        /// ID; the value is passed to wsGetAllSeries.
        /// </summary>
        public string strFilterLocation = SystemClass.General.objSystemDef.IsAdmin ? "" : SystemClass.General.objSystemDef.UserLocationID; 
        /// <summary>
        /// Null or empty, a DataSet XML string with PKID rows, or for DayBook a comma list of IDs;
        /// GetSetFilter reads the XML form and the DayBook branch also reads the comma form.
        /// </summary>
        public string strFilterSeries;
        public bool IsPostInAcc;
        /// <summary>
        /// One long PKID column with a row per ticked series, matching the XML in strFilterSeries;
        /// null when nothing was ticked.
        /// </summary>
        public DataTable dtFilter;
        /// <summary>
        /// The alias the current dsSeries was loaded for; when it differs from TranAlias, the list
        /// is fetched again.
        /// </summary>
        private string strLoadedTranAlias = "";

        /// <summary>
        /// Starts as an empty DataSet so the first call loads it; after loading it has a CheckIt
        /// column at position 0.
        /// </summary>
        public DataSet dsSeries = new DataSet();
        /// <summary>
        /// DocType and InclOpSeries, like IsPostInAcc, are only passed through to wsGetAllSeries.
        /// </summary>
        public string DocType = "B";
        /// <summary>
        /// When true, the default ticks in GetSetFilter and GetFilter select every row instead of
        /// following PostInAc.
        /// </summary>
        public bool AllSelected;
        public bool InclOpSeries;
        /// <summary>
        /// Loads dsSeries if needed and ticks rows from strFilterSeries without showing anything.
        /// The list is fetched again when it is missing, empty, or was loaded for another
        /// TranAlias.
        /// </summary>
        public void GetSetFilter()
        {
            if (TranAlias == "DayBook")
            {
                wsTrekkerWinServices.wsGeneralService oGenService = new wsTrekkerWinServices.wsGeneralService();
                if (dsSeries == null || dsSeries.Tables.Count == 0 || dsSeries.Tables[0].Rows.Count == 0 || strLoadedTranAlias != TranAlias)
                {
                    dsSeries = oGenService.wsGetAccountsSeriesList();
                    if (!General.objSystemDef.IsAdmin)
                    {
                        // Hidden series are removed only for non-admin users. The rows are
                        // collected with Select first, so removing them does not disturb the loop.
                        DataRow[] drIsVisible = dsSeries.Tables[0].Select("IsVisible = 0 ");
                        for (int i = 0; i < drIsVisible.Length; i++)
                        {
                            dsSeries.Tables[0].Rows.Remove(drIsVisible[i]);
                        }
                    }
                    // CheckIt is added last and then moved to ordinal 0, so GetFilter can address
                    // it as dr[0].
                    dsSeries.Tables[0].Columns.Add("CheckIt", typeof(bool));
                    dsSeries.Tables[0].Columns[dsSeries.Tables[0].Columns.Count - 1].SetOrdinal(0);
                    strLoadedTranAlias = TranAlias;
                }
                // In the DayBook branch the ticks are applied again on every call: all are
                // cleared, then the rows named by the filter are ticked. An empty filter leaves
                // every row unticked.
                if (strFilterSeries != null && strFilterSeries != string.Empty)
                {
                    foreach (DataRow dr in dsSeries.Tables[0].Rows)
                    {
                        dr["CheckIt"] = 0;
                    }

                    // The XML from GetXMLFromFilter starts with <NewDataSet>, the default DataSet
                    // name, and holds one PKID element per row; its first table gives the IDs to
                    // tick.
                    if (strFilterSeries.Contains("<NewDataSet>"))
                    {
                        DataSet dsPartXML = new DataSet();
                        System.IO.StringReader myXML = new System.IO.StringReader(strFilterSeries);
                        dsPartXML.ReadXml(myXML);

                        foreach (DataRow dr in dsPartXML.Tables[0].Rows)
                        {
                            DataRow[] drPart = dsSeries.Tables[0].Select("PKSeriesID='" + dr["PKID"] + "'");
                            if (drPart.Length > 0)
                            {
                                foreach (DataRow seriesRow in drPart)
                                {
                                    seriesRow["CheckIt"] = 1;
                                }
                            }
                        }
                    }
                    else
                    {
                        // The comma form written by SetFilter for DayBook; each part, padding
                        // included, is matched against PKSeriesID.
                        string[] SplitSeries = strFilterSeries.Split(',');
                        for (int i = 0; i < SplitSeries.Length; i++)
                        {
                            if (SplitSeries[i] != string.Empty)
                            {
                                DataRow[] drLine = dsSeries.Tables[0].Select("PKSeriesID='" + SplitSeries[i] + "'");
                                if (drLine.Length > 0)
                                {
                                    foreach (DataRow dr in drLine)
                                    {
                                        dr["CheckIt"] = 1;
                                    }

                                }
                            }
                        }
                        return;
                    }
                }
                else
                {
                    foreach (DataRow dr in dsSeries.Tables[0].Rows)
                    {
                        dr["CheckIt"] = 0;
                    }
                }
            }
            else
            {
                wsTrekkerWinServices.wsReports oGenService = new wsTrekkerWinServices.wsReports();
                if (dsSeries == null || dsSeries.Tables.Count == 0 || dsSeries.Tables[0].Rows.Count == 0 || strLoadedTranAlias != TranAlias)
                {
                    // In this branch the ticks are set only when the list is reloaded, so a cached
                    // list keeps the CheckIt values from the last dialog or GetFilter.
                    dsSeries = oGenService.wsGetAllSeries(strFilterLocation, TranAlias, IsPostInAcc, General.objSystemDef.RestrictedSeries,
                                    DocType, true, false, InclOpSeries);
                    if (!General.objSystemDef.IsAdmin)
                    {
                        DataRow[] drIsVisible = dsSeries.Tables[0].Select("IsVisible = 0 ");
                        for (int i = 0; i < drIsVisible.Length; i++)
                        {
                            dsSeries.Tables[0].Rows.Remove(drIsVisible[i]);
                        }
                    }
                    dsSeries.Tables[0].Columns.Add("CheckIt", typeof(bool));
                    dsSeries.Tables[0].Columns["CheckIt"].SetOrdinal(0);

                    if (strFilterSeries != null && strFilterSeries != string.Empty)
                    {
                        if (strFilterSeries.Contains("<NewDataSet>"))
                        {
                            foreach (DataRow dr in dsSeries.Tables[0].Rows)
                            {
                                dr["CheckIt"] = 0;
                            }

                            DataSet dsPartXML = new DataSet();
                            System.IO.StringReader myXML = new System.IO.StringReader(strFilterSeries);
                            dsPartXML.ReadXml(myXML);

                            foreach (DataRow dr in dsPartXML.Tables[0].Rows)
                            {
                                // IDs of zero or less are skipped.
                                if (BrironexConvert.ToInt64(dr["PKID"]) > 0)
                                {
                                    DataRow[] drPart = dsSeries.Tables[0].Select("PKSeriesID='" + dr["PKID"] + "'");
                                    if (drPart.Length > 0)
                                    {
                                        foreach (DataRow seriesRow in drPart)
                                        {
                                            seriesRow["CheckIt"] = 1;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // A non-empty filter that is not XML gets the same defaults as an
                            // empty filter.
                            if (AllSelected)
                            {
                                foreach (DataRow dr in dsSeries.Tables[0].Rows)
                                {
                                    dr["CheckIt"] = true;
                                }
                            }
                            else
                            {
                                // For these invoice and note codes the default tick copies the
                                // row's PostInAc, and any other alias ticks every row. Example:
                                // with TranAlias "SINV", a row whose PostInAc is false stays
                                // unticked.
                                if (TranAlias.Contains("SINV") || TranAlias.Contains("PINV") || TranAlias.Contains("SCRN") || TranAlias.Contains("PCRN") || TranAlias.Contains("SDRN") || TranAlias.Contains("PDRN"))
                                {
                                    foreach (DataRow dr in dsSeries.Tables[0].Rows)
                                    {
                                        dr["CheckIt"] = dr["PostInAc"];
                                    }
                                }
                                else
                                {
                                    foreach (DataRow dr in dsSeries.Tables[0].Rows)
                                    {
                                        dr["CheckIt"] = true;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        if (AllSelected)
                        {
                            foreach (DataRow dr in dsSeries.Tables[0].Rows)
                            {
                                dr["CheckIt"] = true;
                            }
                        }
                        else
                        {
                            if (TranAlias.Contains("SINV") || TranAlias.Contains("PINV") || TranAlias.Contains("SCRN") || TranAlias.Contains("PCRN") || TranAlias.Contains("SDRN") || TranAlias.Contains("PDRN"))
                            {
                                foreach (DataRow dr in dsSeries.Tables[0].Rows)
                                {
                                    dr["CheckIt"] = dr["PostInAc"];
                                }
                            }
                            else
                            {
                                foreach (DataRow dr in dsSeries.Tables[0].Rows)
                                {
                                    dr["CheckIt"] = true;
                                }
                            }
                        }
                    }

                    // Recorded after the ticks are set, so a later call with the same alias skips
                    // both the fetch and the ticking.
                    strLoadedTranAlias = TranAlias;
                }
            }
        }
        /// <summary>
        /// Applies default ticks without a dialog, overwriting any earlier choice, and builds
        /// strFilterSeries and dtFilter from them.
        /// </summary>
        public void GetFilter()
        {
            if (TranAlias == "DayBook")
            {
                wsTrekkerWinServices.wsGeneralService oGenService = new wsTrekkerWinServices.wsGeneralService();
                if (dsSeries == null || dsSeries.Tables.Count == 0 || dsSeries.Tables[0].Rows.Count == 0 || strLoadedTranAlias != TranAlias)
                {
                    dsSeries = oGenService.wsGetAccountsSeriesList();
                    if (!General.objSystemDef.IsAdmin)
                    {
                        DataRow[] drIsVisible = dsSeries.Tables[0].Select("IsVisible = 0 ");
                        for (int i = 0; i < drIsVisible.Length; i++)
                        {
                            dsSeries.Tables[0].Rows.Remove(drIsVisible[i]);
                        }
                    }
                    dsSeries.Tables[0].Columns.Add("CheckIt", typeof(bool));
                    dsSeries.Tables[0].Columns[dsSeries.Tables[0].Columns.Count - 1].SetOrdinal(0);
                    strLoadedTranAlias = TranAlias;
                }
                foreach (DataRow dr in dsSeries.Tables[0].Rows)
                {
                    dr["CheckIt"] = 1;
                }
            }
            else
            {
                wsTrekkerWinServices.wsReports oGenService = new wsTrekkerWinServices.wsReports();
                if (dsSeries == null || dsSeries.Tables.Count == 0 || dsSeries.Tables[0].Rows.Count == 0 || strLoadedTranAlias != TranAlias)
                {
                    dsSeries = oGenService.wsGetAllSeries(strFilterLocation, TranAlias, IsPostInAcc, General.objSystemDef.RestrictedSeries,
                                    DocType, true, false, InclOpSeries);
                    if (!General.objSystemDef.IsAdmin)
                    {
                        DataRow[] drIsVisible = dsSeries.Tables[0].Select("IsVisible = 0 ");
                        for (int i = 0; i < drIsVisible.Length; i++)
                        {
                            dsSeries.Tables[0].Rows.Remove(drIsVisible[i]);
                        }
                    }
                    dsSeries.Tables[0].Columns.Add("CheckIt", typeof(bool));
                    dsSeries.Tables[0].Columns[dsSeries.Tables[0].Columns.Count - 1].SetOrdinal(0);
                    strLoadedTranAlias = TranAlias;
                }

                foreach (DataRow dr in dsSeries.Tables[0].Rows)
                {
                    if (AllSelected)
                    {
                        dr["CheckIt"] = true;
                    }
                    else
                    {
                        // For these codes, SRTN/PRTN rows and SPSL/PPSL rows are ticked when
                        // TranAlias also contains those codes, rows with DocumentType T or M are
                        // ticked, and the rest copy PostInAc. Example: a TranAlias containing SINV
                        // and SRTN ticks an SRTN row even when its PostInAc is false.
                        if (TranAlias.Contains("SINV") || TranAlias.Contains("PINV") || TranAlias.Contains("SCRN") || TranAlias.Contains("PCRN") || TranAlias.Contains("SDRN") || TranAlias.Contains("PDRN"))
                        {
                            if (TranAlias.Contains("SRTN") || TranAlias.Contains("PRTN"))
                            {
                                if (BrironexConvert.ToString(dr["TranAlias"]) == "SRTN" || BrironexConvert.ToString(dr["TranAlias"]) == "PRTN")
                                {
                                    // dr[0] is CheckIt because it was moved to ordinal 0 on load;
                                    // continue skips the later rules for this row.
                                    dr[0] = true;
                                    continue;
                                }
                            }
                            if (TranAlias.Contains("SPSL") || TranAlias.Contains("PPSL"))
                            {
                                if (BrironexConvert.ToString(dr["TranAlias"]) == "SPSL" || BrironexConvert.ToString(dr["TranAlias"]) == "PPSL")
                                {
                                    dr[0] = true;
                                    continue;
                                }
                            }
                            if ((BrironexConvert.ToChar(dr["DocumentType"]) == 'T' || BrironexConvert.ToChar(dr["DocumentType"]) == 'M'))
                            {
                                dr[0] = true;
                            }
                            else
                            {
                                dr[0] = dr["PostInAc"];
                            }
                        }
                        else
                        {
                            dr[0] = true;
                        }
                    }
                }
            }
            // With no series rows, the previous strFilterSeries and dtFilter are kept.
            if (dsSeries.Tables[0].Rows.Count > 0)
            {
                GetXMLFromFilter();
            }
        }

        /// <summary>
        /// Rebuilds strFilterSeries and dtFilter from the rows whose CheckIt is true. Both are
        /// cleared first, so they end up null when no row is ticked. Example: ticked series 3 and 8
        /// give two rows in the PKID table and XML of the form
        /// &lt;NewDataSet&gt;&lt;Table1&gt;&lt;PKID&gt;3&lt;/PKID&gt;&lt;/Table1&gt;…&lt;/NewDataSet&gt;,
        /// which GetSetFilter later reads back.
        /// </summary>
        private void GetXMLFromFilter()
        {
            strFilterSeries = null;
            dtFilter = null;
            dsSeries.AcceptChanges();
            DataSet dsXml = new DataSet();
            dsXml.Tables.Add();
            dsXml.Tables[0].Columns.Add("PKID", typeof(long));
            DataRow dr;

            DataRow[] drGridSeries = dsSeries.Tables[0].Select("CheckIt=True");
            if (drGridSeries.Length > 0)
            {
                foreach (DataRow dr0 in drGridSeries)
                {
                    dr = dsXml.Tables[0].NewRow();
                    // PKSeriesID is stored in a long column, so its value has to convert to a
                    // whole number.
                    dr["PKID"] = dr0["PKSeriesID"];
                    dsXml.Tables[0].Rows.Add(dr);
                }
                strFilterSeries = dsXml.GetXml();
                dtFilter = dsXml.Tables[0];
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires the button's Click to btnSeriesFilter_Click, which runs SetFilter.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Click += new System.EventHandler(this.btnSeriesFilter_Click);
            this.ResumeLayout(false);
        }
    }
}
