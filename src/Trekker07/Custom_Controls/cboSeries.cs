using System;
using System.Data;
using BaseForms;
using wsTrekkerWinServices;

namespace Trekker07.Custom_Controls
{
    /// <summary>
    /// Document series of one transaction alias (wsReports.wsGetAllSeries), showing Series and
    /// valued by PKSeriesID. As in btnSeriesFilter, users other than admins see only the series of
    /// their location that are visible, and restricted series are left out.
    /// </summary>
    public class cboSeries : BrironexComboBox
    {
        /// <summary>
        /// The alias the list is for; "" lists the series of every alias.
        /// </summary>
        public string TranAlias = "";
        private System.ComponentModel.IContainer components;

        public cboSeries()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Lists the series of TranAlias starting with Prefix, at most RecordCount (0: all).
        /// </summary>
        public void SetDropDown(string Prefix, int RecordCount, string TranAlias)
        {
            this.TranAlias = TranAlias ?? "";
            SetDropDown(Prefix, RecordCount);
        }

        public override void SetDropDown(string Prefix, int RecordCount)
        {
            wsReports objwsReports = new wsReports();
            string location = SystemClass.General.objSystemDef.IsAdmin ? "" : SystemClass.General.objSystemDef.UserLocationID;
            DataTable series = objwsReports.wsGetAllSeries(location, TranAlias, false, SystemClass.General.objSystemDef.RestrictedSeries,
                "B", true, false, false).Tables[0];
            if (!SystemClass.General.objSystemDef.IsAdmin)
            {
                foreach (DataRow dr in series.Select("IsVisible = false"))
                    series.Rows.Remove(dr);
            }
            // The prefix and the count are applied to the list the service returns.
            for (int i = series.Rows.Count - 1; i >= 0; i--)
            {
                if (!Convert.ToString(series.Rows[i]["Series"]).StartsWith(Prefix ?? "", StringComparison.OrdinalIgnoreCase)
                    || (RecordCount > 0 && i >= RecordCount))
                    series.Rows.RemoveAt(i);
            }
            series.AcceptChanges();

            dtList = series;
            DataSource = dtList;
            DisplayMember = "Series";
            ValueMember = "PKSeriesID";
            for (int i = 0; i < Splits[0].DisplayColumns.Count; i++)
            {
                Splits[0].DisplayColumns[i].Visible = Splits[0].DisplayColumns[i].DataColumn.DataField == "Series";
            }
            Splits[0].DisplayColumns["Series"].AutoSize();
            Splits[0].DisplayColumns["Series"].ColumnDivider.Style = C1.Win.C1List.LineStyleEnum.None;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Name = "cboSeries";
        }
    }
}
