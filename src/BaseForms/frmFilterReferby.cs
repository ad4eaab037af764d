/*
 * Provides a refer-by filter with five fixed root nodes (Region, Area, Station, Locality and
 * Category). Each root's children are fetched from the general service on the first click and
 * stored in the shared SystemClass.General.gbldsFilterReferbyAttribute DataSet. SetPartyList turns
 * the checked children into comma-separated lists, writes every child's check state back to those
 * shared tables, and asks the report service for matching refer-by rows. On close, the grid's
 * DataSet is saved to gbldsFilterReferby. When carry-forward is enabled, SetFormLoad rebuilds the
 * grid and the tree from both shared sets. The root order set in InitializeComponent fixes the
 * index i that SetPartyList uses for each category.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GeneralClass;
using wsTrekkerWinServices;

namespace BaseForms
{
    public class frmFilterReferBy : frmFilter
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Passed unchanged as the last argument of wsGetFilterReferby.
        /// </summary>
        private string ReferByFor = "";
        wsGeneralService objGenreal = new wsGeneralService();
        wsReports objReports = new wsReports();


        public frmFilterReferBy()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The five tree strings are stored on inherited properties; SetPartyList does not read
        /// them.
        /// </summary>
        public frmFilterReferBy(string RegionTree, string AreaTree, string StationTree, string LocalityTree, string CategoryTree, string ReferByFor)
        {
            InitializeComponent();
            this.RegionTree = RegionTree;
            this.AreaTree = AreaTree;
            this.StationTree = StationTree;
            this.LocalityTree = LocalityTree;
            this.CategoryTree = CategoryTree;
            this.ReferByFor = ReferByFor;
        }

        public override void SetFormLoad()
        {
            this.Text = "Referby Filter";
            // With no saved grid, or with carry-forward turned off, the inherited ChkUnChkNodes
            // runs and nothing is restored.
            if (SystemClass.General.gbldsFilterReferby == null || ! SystemClass.General.objSystemDef.CarryFwdFilter)
            {
                ChkUnChkNodes();
                return;
            }

            // The saved DataSet object itself is bound rather than a copy, so check changes in the
            // grid go straight into it.
            dsParty = SystemClass.General.gbldsFilterReferby;

            if (dsParty.Tables.Count > 0)
            {
                this.dgParty.SetDataBinding(dsParty, dsParty.Tables[0].TableName, false);
                this.dgParty.Splits[0].DisplayColumns[0].Visible = false;
                this.dgParty.Columns["Selected"].ValueItems.Presentation = C1.Win.C1TrueDBGrid.PresentationEnum.CheckBox;
                this.dgParty.Splits[0].DisplayColumns["Referby"].AutoSize();
                this.dgParty.Splits[0].DisplayColumns["Selected"].AutoSize();
                UIGeneral.SetColumns(dgParty, this.Name);
            }

            if (SystemClass.General.gbldsFilterReferbyAttribute != null)
            {
                // Restoring the children here, with their saved Selected flags, also stops a later
                // click from fetching them again, because each branch only loads an empty root.
                SetNodes(SystemClass.General.gbldsFilterReferbyAttribute.Tables["Region"], "ndRegion");
                SetNodes(SystemClass.General.gbldsFilterReferbyAttribute.Tables["Area"], "ndArea");
                SetNodes(SystemClass.General.gbldsFilterReferbyAttribute.Tables["Station"], "ndStation");
                SetNodes(SystemClass.General.gbldsFilterReferbyAttribute.Tables["Locality"], "ndLocality");
                SetCategoryNodes(SystemClass.General.gbldsFilterReferbyAttribute.Tables["Category"], "ndCategory");
            }


        }

        /// <summary>
        /// Only clicks on the five root names load anything; clicks on child nodes match no branch.
        /// </summary>
        private void tvParty_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Node.Name == "ndRegion")
            {
                // A root that already has children, whether loaded earlier or restored by
                // SetFormLoad, is not fetched again.
                if (tvParty.Nodes["ndRegion"].Nodes.Count == 0)
                {
                    DataSet dsTemp = objGenreal.wsGetList("tblRegion_Mas", "PKRegionID", "Region", false);
                    dsTemp.Tables[0].TableName = "Region";
                    // Rows already fetched get DBNull in the new column, because DefaultValue is
                    // set only after the column is added; the default applies to rows added later.
                    dsTemp.Tables["Region"].Columns.Add("Selected", typeof(System.Boolean));
                    dsTemp.Tables["Region"].Columns["Selected"].DefaultValue = false;

                    if (SystemClass.General.gbldsFilterReferbyAttribute != null)
                    {
                        if (SystemClass.General.gbldsFilterReferbyAttribute.Tables.Contains("Region"))
                        {
                            // The old table is dropped because DataTableCollection rejects a
                            // second table with the same name.
                            SystemClass.General.gbldsFilterReferbyAttribute.Tables.Remove("Region");
                        }
                    }

                    // Copy is added because a DataTable can belong to only one DataSet, and the
                    // fetched table is still owned by dsTemp.
                    SystemClass.General.gbldsFilterReferbyAttribute.Tables.Add(dsTemp.Tables["Region"].Copy());
                    SetNodes(SystemClass.General.gbldsFilterReferbyAttribute.Tables["Region"], "ndRegion");
                }
            }
            else if (e.Node.Name == "ndArea")
            {
                if (tvParty.Nodes["ndArea"].Nodes.Count == 0)
                {
                    DataSet dsTemp = objGenreal.wsGetList("tblArea_Mas", "PKAreaID", "Area", false);
                    dsTemp.Tables[0].TableName = "Area";
                    dsTemp.Tables["Area"].Columns.Add("Selected", typeof(System.Boolean));
                    dsTemp.Tables["Area"].Columns["Selected"].DefaultValue = false;

                    if (SystemClass.General.gbldsFilterReferbyAttribute != null)
                    {
                        if (SystemClass.General.gbldsFilterReferbyAttribute.Tables.Contains("Area"))
                        {
                            SystemClass.General.gbldsFilterReferbyAttribute.Tables.Remove("Area");
                        }
                    }

                    SystemClass.General.gbldsFilterReferbyAttribute.Tables.Add(dsTemp.Tables["Area"].Copy());
                    SetNodes(SystemClass.General.gbldsFilterReferbyAttribute.Tables["Area"], "ndArea");
                }
            }
            else if (e.Node.Name == "ndStation")
            {
                if (tvParty.Nodes["ndStation"].Nodes.Count == 0)
                {
                    DataSet dsTemp = objGenreal.wsGetList("tblStation_Mas", "PKStationID", "Station", false);
                    dsTemp.Tables[0].TableName = "Station";
                    dsTemp.Tables["Station"].Columns.Add("Selected", typeof(System.Boolean));
                    dsTemp.Tables["Station"].Columns["Selected"].DefaultValue = false;

                    if (SystemClass.General.gbldsFilterReferbyAttribute != null)
                    {
                        if (SystemClass.General.gbldsFilterReferbyAttribute.Tables.Contains("Station"))
                        {
                            SystemClass.General.gbldsFilterReferbyAttribute.Tables.Remove("Station");
                        }
                    }

                    SystemClass.General.gbldsFilterReferbyAttribute.Tables.Add(dsTemp.Tables["Station"].Copy());
                    SetNodes(SystemClass.General.gbldsFilterReferbyAttribute.Tables["Station"], "ndStation");
                }
            }
            else if (e.Node.Name == "ndLocality")
            {
                if (tvParty.Nodes["ndLocality"].Nodes.Count == 0)
                {
                    DataSet dsTemp = objGenreal.wsGetList("tblLocality_Mas", "PKLocalityID", "Locality", false);
                    dsTemp.Tables[0].TableName = "Locality";
                    dsTemp.Tables["Locality"].Columns.Add("Selected", typeof(System.Boolean));
                    dsTemp.Tables["Locality"].Columns["Selected"].DefaultValue = false;

                    if (SystemClass.General.gbldsFilterReferbyAttribute != null)
                    {
                        if (SystemClass.General.gbldsFilterReferbyAttribute.Tables.Contains("Locality"))
                        {
                            SystemClass.General.gbldsFilterReferbyAttribute.Tables.Remove("Locality");
                        }
                    }

                    SystemClass.General.gbldsFilterReferbyAttribute.Tables.Add(dsTemp.Tables["Locality"].Copy());
                    SetNodes(SystemClass.General.gbldsFilterReferbyAttribute.Tables["Locality"], "ndLocality");
                }
            }
            else if (e.Node.Name == "ndCategory")
            {
                if (tvParty.Nodes["ndCategory"].Nodes.Count == 0)
                {
                    // The Category list has a single display column, which SetCategoryNodes uses
                    // both as node text and as Tag.
                    DataSet dsTemp = objGenreal.wsGetList("tblReferBy_Mas", "Category");
                    dsTemp.Tables[0].TableName = "Category";
                    dsTemp.Tables["Category"].Columns.Add("Selected", typeof(System.Boolean));
                    dsTemp.Tables["Category"].Columns["Selected"].DefaultValue = false;

                    if (SystemClass.General.gbldsFilterReferbyAttribute != null)
                    {
                        if (SystemClass.General.gbldsFilterReferbyAttribute.Tables.Contains("Category"))
                        {
                            SystemClass.General.gbldsFilterReferbyAttribute.Tables.Remove("Category");
                        }
                    }

                    SystemClass.General.gbldsFilterReferbyAttribute.Tables.Add(dsTemp.Tables["Category"].Copy());
                    SetCategoryNodes(SystemClass.General.gbldsFilterReferbyAttribute.Tables["Category"], "ndCategory");
                }
            }
        }

        /// <summary>
        /// Adds one child per row whose first column is not blank, with that value as both text and
        /// Tag and the check taken from Selected. The counter i advances only for added nodes, so
        /// rows "A", "", "B" give child 0 = "A" and child 1 = "B".
        /// </summary>
        public void SetCategoryNodes(DataTable dtAttribute, string NodeName)
        {
            if (dtAttribute != null)
            {
                int i = 0;
                foreach (DataRow DR in dtAttribute.Rows)
                {
                    if (GeneralClass.BrironexConvert.ToString(DR[0]) != "")
                    {
                        tvParty.Nodes[NodeName].Nodes.Add(GeneralClass.BrironexConvert.ToString(DR[0]));
                        tvParty.Nodes[NodeName].Nodes[i].Tag = GeneralClass.BrironexConvert.ToString(DR[0]);
                        tvParty.Nodes[NodeName].Nodes[i].Checked = GeneralClass.BrironexConvert.ToBoolean(DR["Selected"]);
                        i++;
                    }
                }
                tvParty.Nodes[NodeName].Expand();
            }
        }


        /// <summary>
        /// Returns the saved Category row behind child node j, skipping blank rows as
        /// SetCategoryNodes does.
        /// </summary>
        private DataRow CategoryRow(int j)
        {
            // With rows "A", "", "B", j = 1 skips the blank row and returns row "B", the same row
            // SetCategoryNodes turned into child 1.
            return SystemClass.General.gbldsFilterReferbyAttribute.Tables["Category"].Rows.Cast<DataRow>()
                .Where(r => GeneralClass.BrironexConvert.ToString(r[0]) != "").ElementAt(j);
        }

        /// <summary>
        /// IsFromLeftClick is ignored and the base method is not called; the list is always rebuilt
        /// from the tree.
        /// </summary>
        public override void RefreshList(bool IsFromLeftClick)
        {
            SetPartyList();
        }
        private void SetPartyList()
        {
            string RegionIDs = "";
            string AreaIDs = "";
            string StationIDs = "";
            string Category = "";
            string LocalityIDs = "";
            for (int i = 0; i < tvParty.Nodes.Count; i++)
            {
                // Roots that are unchecked or still empty are skipped, so the saved Selected flags
                // of their children stay as they were.
                if (tvParty.Nodes[i].Checked && tvParty.Nodes[i].Nodes.Count > 0)
                {
                    for (int j = 0; j < tvParty.Nodes[i].Nodes.Count; j++)
                    {
                        if (tvParty.Nodes[i].Nodes[j].Checked)
                        {
                            // The root index follows the order of InitializeComponent: 0 Region, 1
                            // Area, 2 Station, 3 Locality, 4 Category.
                            if (i == 0)
                            {
                                RegionIDs = RegionIDs + "," + tvParty.Nodes[i].Nodes[j].Tag?.ToString();
                                // Child node j is matched to row j of the saved attribute table
                                // (Category skips blank rows), so nodes must be built in row
                                // order. The flag carries the check state into the saved table.
                                SystemClass.General.gbldsFilterReferbyAttribute.Tables["Region"].Rows[j]["Selected"] = true;
                            }
                            else if (i == 1)
                            {
                                AreaIDs = AreaIDs + "," + tvParty.Nodes[i].Nodes[j].Tag?.ToString();
                                SystemClass.General.gbldsFilterReferbyAttribute.Tables["Area"].Rows[j]["Selected"] = true;
                            }
                            else if (i == 2)
                            {
                                StationIDs = StationIDs + "," + tvParty.Nodes[i].Nodes[j].Tag?.ToString();
                                SystemClass.General.gbldsFilterReferbyAttribute.Tables["Station"].Rows[j]["Selected"] = true;
                            }
                            else if (i == 3)
                            {
                                LocalityIDs = LocalityIDs + "," + tvParty.Nodes[i].Nodes[j].Tag?.ToString();
                                SystemClass.General.gbldsFilterReferbyAttribute.Tables["Locality"].Rows[j]["Selected"] = true;
                            }
                            else if (i == 4)
                            {
                                // Category values are quoted with embedded quotes doubled, so
                                // O'Neil becomes 'O''Neil' and two picks give 'A','B'.
                                Category = Category + ",'" + tvParty.Nodes[i].Nodes[j].Text.Replace("'","''") + "'";
                                CategoryRow(j)["Selected"] = true;
                            }
                        }
                        else
                        {
                            // Unchecked children clear their saved flag, so a later restore shows
                            // them unchecked.
                            if (i == 0)
                            {
                                SystemClass.General.gbldsFilterReferbyAttribute.Tables["Region"].Rows[j]["Selected"] = false;
                            }
                            else if (i == 1)
                            {
                                SystemClass.General.gbldsFilterReferbyAttribute.Tables["Area"].Rows[j]["Selected"] = false;
                            }
                            else if (i == 2)
                            {
                                SystemClass.General.gbldsFilterReferbyAttribute.Tables["Station"].Rows[j]["Selected"] = false;
                            }
                            else if (i == 3)
                            {
                                SystemClass.General.gbldsFilterReferbyAttribute.Tables["Locality"].Rows[j]["Selected"] = false;
                            }
                            else if (i == 4)
                            {
                                CategoryRow(j)["Selected"] = false;
                            }
                        }
                    }
                }
            }
            // Each list drops its leading comma, so ",3,7" becomes "3,7"; a list with no picks
            // stays "".
            if (RegionIDs.Length > 0)
            {
                if (RegionIDs.Substring(0, 1).ToString() == ",")
                {
                    RegionIDs = RegionIDs.Remove(0, 1);
                }
            }
            if (AreaIDs.Length > 0)
            {
                if (AreaIDs.Substring(0, 1).ToString() == ",")
                {
                    AreaIDs = AreaIDs.Remove(0, 1);
                }
            }
            if (StationIDs.Length > 0)
            {
                if (StationIDs.Substring(0, 1).ToString() == ",")
                {
                    StationIDs = StationIDs.Remove(0, 1);
                }
            }
            if (LocalityIDs.Length > 0)
            {
                if (LocalityIDs.Substring(0, 1).ToString() == ",")
                {
                    LocalityIDs = LocalityIDs.Remove(0, 1);
                }
            }
            if (Category.Length > 0)
            {
                if (Category.Substring(0, 1).ToString() == ",")
                {
                    Category = Category.Remove(0, 1);
                }
            }

            // All five lists go to the report service; an empty string stands for a category with
            // nothing picked.
            dsParty = objReports.wsGetFilterReferby(RegionIDs, AreaIDs, StationIDs, Category, LocalityIDs, ReferByFor);
            if (dsParty.Tables.Count > 0)
            {
                this.dgParty.SetDataBinding(dsParty, dsParty.Tables[0].TableName, false);
                // The first column is hidden, Selected is drawn as a checkbox, and the Selected
                // and Referby columns are sized before the saved layout for this form's name is
                // applied.
                this.dgParty.Splits[0].DisplayColumns[0].Visible = false;
                this.dgParty.Columns["Selected"].ValueItems.Presentation = C1.Win.C1TrueDBGrid.PresentationEnum.CheckBox;
                this.dgParty.Splits[0].DisplayColumns["Selected"].AutoSize();
                this.dgParty.Splits[0].DisplayColumns["Referby"].AutoSize();
                UIGeneral.SetColumns(dgParty, this.Name);
            }

        }


        /// <summary>
        /// SetFilterstring comes from the base form; the grid data is then kept so that SetFormLoad
        /// can restore it when carry-forward is on.
        /// </summary>
        public override void BaseClosed()
        {
            SetFilterstring();

            // The attribute tables need no saving here, because SetPartyList already wrote their
            // Selected flags into the shared set.
            SystemClass.General.gbldsFilterReferby = dsParty;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();

            this.tvParty.Nodes.AddRange(new System.Windows.Forms.TreeNode[] { new System.Windows.Forms.TreeNode("Region", new System.Windows.Forms.TreeNode[] { }) { Name = "ndRegion" },
                                                                            new System.Windows.Forms.TreeNode("Area", new System.Windows.Forms.TreeNode[] { }) { Name = "ndArea" },
                                                                            new System.Windows.Forms.TreeNode("Station", new System.Windows.Forms.TreeNode[] { }) { Name = "ndStation" },
                                                                            new System.Windows.Forms.TreeNode("Locality", new System.Windows.Forms.TreeNode[] { }) { Name = "ndLocality" },
                                                                            new System.Windows.Forms.TreeNode("Category", new System.Windows.Forms.TreeNode[] { }) { Name = "ndCategory" }});

            this.tvParty.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvParty_NodeMouseClick);
            this.Name = "frmFilterReferBy";
        }
        #endregion
    }
}
