/*
 * Lets the user narrow an account list by region, area, station, locality and ledger group, which
 * appear as five top-level nodes of the inherited tree tvParty. Clicking a category that has no
 * children yet fetches its master list from a web service and stores it as a table in the shared
 * dataset General.gbldsFilterAccAttribute, and SetNodes builds the child nodes from that table.
 * RefreshList turns the checked children into comma-separated ID lists and records each child's
 * state in the Selected column of the matching table. It then asks the reports service for the
 * matching accounts, which fill the grid dgParty. On close the account dataset is kept in
 * General.gbldsFilterAccount, so SetFormLoad can restore the grid and the tree next time when
 * carry-forward of filters is switched on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1Input;
using C1.Win.C1TrueDBGrid;
using GeneralClass;
using SystemClass;
using BrironexControls;


namespace BaseForms
{
    /// <summary>
    /// Summary description for frmFilterAccount.
    /// </summary>
    public class frmFilterAccount : BaseForms.frmFilter
    {
        /// <summary>
        /// Proxy used only to fetch the master list behind a tree category the first time its node
        /// is clicked.
        /// </summary>
        wsTrekkerWinServices.wsGeneralService objGenreal = new wsTrekkerWinServices.wsGeneralService();
        /// <summary>
        /// Proxy used only in SetPartyList to fetch the filtered account list.
        /// </summary>
        wsTrekkerWinServices.wsReports objReports = new wsTrekkerWinServices.wsReports();
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Builds the designer controls only; the tree strings taken by the other constructor are
        /// not set here.
        /// </summary>
        public frmFilterAccount()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Copies the five tree strings into inherited properties after the designer controls
        /// exist; this form does not read them itself.
        /// </summary>
        public frmFilterAccount(string RegionTree, string AreaTree, string StationTree, string LocalityTree, string AcGroupTree)
        {
            InitializeComponent();

            this.RegionTree = RegionTree;
            this.AreaTree = AreaTree;
            this.StationTree = StationTree;
            this.LocalityTree = LocalityTree;
            this.AcGroupTree = AcGroupTree;
        }
        /// <summary>
        /// Either starts fresh or restores the last saved filter. A fresh start happens when
        /// nothing was saved yet or the setting CarryFwdFilter is off; ChkUnChkNodes then sets up
        /// the tree, and any saved grid data is ignored.
        /// </summary>
        public override void SetFormLoad()
        {
            this.Text = "Account Filter";
            if (General.gbldsFilterAccount == null || General.objSystemDef.CarryFwdFilter == false)
            {
                ChkUnChkNodes();
                return;
            }
            // Reuses the saved dataset object itself rather than a copy, so later edits through
            // the grid act on the same object that BaseClosed stores again.
            dsParty = General.gbldsFilterAccount;
            if (dsParty.Tables.Count > 0)
            {
                // Uses the same binding steps as SetPartyList: the first column is hidden,
                // Selected is drawn as a check box, and the column layout saved under this form's
                // name is applied.
                dgParty.SetDataBinding(dsParty, dsParty.Tables[0].TableName, false);
                dgParty.Splits[0].DisplayColumns[0].Visible = false;
                dgParty.Columns["Selected"].ValueItems.Presentation = PresentationEnum.CheckBox;
                this.dgParty.Splits[0].DisplayColumns["Account"].AutoSize();
                this.dgParty.Splits[0].DisplayColumns["Selected"].AutoSize();
                UIGeneral.SetColumns(dgParty, this.Name);
            }
            // Each table name here must match the name given in tvParty_NodeMouseClick, and each
            // node name must match the designer tree; a missing name makes Tables[...] return
            // null.
            if (General.gbldsFilterAccAttribute != null)
            {
                SetNodes(General.gbldsFilterAccAttribute.Tables["Region"], "ndRegion");
                SetNodes(General.gbldsFilterAccAttribute.Tables["Area"], "ndArea");
                SetNodes(General.gbldsFilterAccAttribute.Tables["Station"], "ndStation");
                SetNodes(General.gbldsFilterAccAttribute.Tables["Locality"], "ndLocality");
                SetNodes(General.gbldsFilterAccAttribute.Tables["AccGroup"], "ndAccGroup");
            }

        }

        /// <summary>
        /// Loads a category's children lazily: the web service is called only while the clicked
        /// category node has no children, so clicks on a filled category do nothing. Each branch
        /// renames the returned table, adds a Selected column that starts false, replaces any table
        /// of that name in the shared attribute dataset, and lets SetNodes build the child nodes
        /// from it.
        /// </summary>
        private void tvParty_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            DataSet ds;
            if (e.Node.Name == "ndRegion" && tvParty.Nodes["ndRegion"].Nodes.Count == 0)
            {
                ds = objGenreal.wsGetList("tblRegion_Mas", "PKRegionID", "Region", false);
                ds.Tables[0].TableName = "Region";
                ds.Tables["Region"].Columns.Add("Selected", typeof(bool));
                ds.Tables["Region"].Columns["Selected"].DefaultValue = false;
                // The old table is removed first because a DataSet cannot hold two tables with the
                // same name, and Add would throw a DuplicateNameException.
                if (General.gbldsFilterAccAttribute != null && General.gbldsFilterAccAttribute.Tables.Contains("Region"))
                {
                    General.gbldsFilterAccAttribute.Tables.Remove("Region");
                }
                // A copy is added because a DataTable that still belongs to ds cannot be added to
                // a second DataSet.
                General.gbldsFilterAccAttribute.Tables.Add(ds.Tables["Region"].Copy());
                SetNodes(General.gbldsFilterAccAttribute.Tables["Region"], "ndRegion");
            }
            else if (e.Node.Name == "ndArea" && tvParty.Nodes["ndArea"].Nodes.Count == 0)
            {
                ds = objGenreal.wsGetList("tblArea_Mas", "PKAreaID", "Area", false);
                ds.Tables[0].TableName = "Area";
                ds.Tables["Area"].Columns.Add("Selected", typeof(bool));
                ds.Tables["Area"].Columns["Selected"].DefaultValue = false;
                if (General.gbldsFilterAccAttribute != null && General.gbldsFilterAccAttribute.Tables.Contains("Area"))
                {
                    General.gbldsFilterAccAttribute.Tables.Remove("Area");
                }
                General.gbldsFilterAccAttribute.Tables.Add(ds.Tables["Area"].Copy());
                SetNodes(General.gbldsFilterAccAttribute.Tables["Area"], "ndArea");
            }
            else if (e.Node.Name == "ndStation" && tvParty.Nodes["ndStation"].Nodes.Count == 0)
            {
                ds = objGenreal.wsGetList("tblStation_Mas", "PKStationID", "Station", false);
                ds.Tables[0].TableName = "Station";
                ds.Tables["Station"].Columns.Add("Selected", typeof(bool));
                ds.Tables["Station"].Columns["Selected"].DefaultValue = false;
                if (General.gbldsFilterAccAttribute != null && General.gbldsFilterAccAttribute.Tables.Contains("Station"))
                {
                    General.gbldsFilterAccAttribute.Tables.Remove("Station");
                }
                General.gbldsFilterAccAttribute.Tables.Add(ds.Tables["Station"].Copy());
                SetNodes(General.gbldsFilterAccAttribute.Tables["Station"], "ndStation");
            }
            else if (e.Node.Name == "ndLocality" && tvParty.Nodes["ndLocality"].Nodes.Count == 0)
            {
                ds = objGenreal.wsGetList("tblLocality_Mas", "PKLocalityID", "Locality", false);
                ds.Tables[0].TableName = "Locality";
                ds.Tables["Locality"].Columns.Add("Selected", typeof(bool));
                ds.Tables["Locality"].Columns["Selected"].DefaultValue = false;
                if (General.gbldsFilterAccAttribute != null && General.gbldsFilterAccAttribute.Tables.Contains("Locality"))
                {
                    General.gbldsFilterAccAttribute.Tables.Remove("Locality");
                }
                General.gbldsFilterAccAttribute.Tables.Add(ds.Tables["Locality"].Copy());
                SetNodes(General.gbldsFilterAccAttribute.Tables["Locality"], "ndLocality");
            }
            else if (e.Node.Name == "ndAccGroup" && tvParty.Nodes["ndAccGroup"].Nodes.Count == 0)
            {
                // The ledger group list is stored as table AccGroup, the name that SetFormLoad and
                // SetPartyList look up.
                ds = objGenreal.wsGetList("tblAccGrp_Mas", "PKAccGrpID", "AccountGroup", false);
                ds.Tables[0].TableName = "AccGroup";
                ds.Tables["AccGroup"].Columns.Add("Selected", typeof(bool));
                ds.Tables["AccGroup"].Columns["Selected"].DefaultValue = false;
                if (General.gbldsFilterAccAttribute != null && General.gbldsFilterAccAttribute.Tables.Contains("AccGroup"))
                {
                    General.gbldsFilterAccAttribute.Tables.Remove("AccGroup");
                }
                General.gbldsFilterAccAttribute.Tables.Add(ds.Tables["AccGroup"].Copy());
                SetNodes(General.gbldsFilterAccAttribute.Tables["AccGroup"], "ndAccGroup");
            }
        }

        /// <summary>
        /// The flag is ignored, so every refresh rebuilds the list the same way.
        /// </summary>
        public override void RefreshList(bool IsFromLeftClick)
        {
            SetPartyList();
        }

        /// <summary>
        /// Walks the top-level nodes by position, so indexes 0 to 4 must stay Region, Area,
        /// Station, Locality and Ledger Group as laid out in InitializeComponent. Only checked
        /// categories that already have children are read. For those, each child's checked state is
        /// written to row j of the matching table, which assumes child j was built from row j.
        /// Categories left unchecked keep their old Selected values and add no IDs.
        /// </summary>
        private void SetPartyList()
        {
            string Region = "";
            string Area = "";
            string Station = "";
            string AccGroup = "";
            string Locality = "";
            for (int i = 0; i < tvParty.Nodes.Count; i++)
            {
                if (tvParty.Nodes[i].Checked && tvParty.Nodes[i].Nodes.Count > 0)
                {
                    for (int j = 0; j < tvParty.Nodes[i].Nodes.Count; j++)
                    {
                        if (tvParty.Nodes[i].Nodes[j].Checked)
                        {
                            if (i == 0)
                            {
                                // Each checked child appends its Tag after a comma; children
                                // tagged 3 and 7 give ",3,7".
                                Region = Region + "," + tvParty.Nodes[i].Nodes[j].Tag?.ToString();
                                General.gbldsFilterAccAttribute.Tables["Region"].Rows[j]["Selected"] = true;
                            }
                            else if (i == 1)
                            {
                                Area = Area + "," + tvParty.Nodes[i].Nodes[j].Tag?.ToString();
                                General.gbldsFilterAccAttribute.Tables["Area"].Rows[j]["Selected"] = true;
                            }
                            else if (i == 2)
                            {
                                Station = Station + "," + tvParty.Nodes[i].Nodes[j].Tag?.ToString();
                                General.gbldsFilterAccAttribute.Tables["Station"].Rows[j]["Selected"] = true;
                            }
                            else if (i == 3)
                            {
                                Locality = Locality + "," + tvParty.Nodes[i].Nodes[j].Tag?.ToString();
                                General.gbldsFilterAccAttribute.Tables["Locality"].Rows[j]["Selected"] = true;
                            }
                            else if (i == 4)
                            {
                                AccGroup = AccGroup + "," + tvParty.Nodes[i].Nodes[j].Tag?.ToString();
                                General.gbldsFilterAccAttribute.Tables["AccGroup"].Rows[j]["Selected"] = true;
                            }
                        }
                        else
                        {
                            if (i == 0)
                            {
                                General.gbldsFilterAccAttribute.Tables["Region"].Rows[j]["Selected"] = false;
                            }
                            else if (i == 1)
                            {
                                General.gbldsFilterAccAttribute.Tables["Area"].Rows[j]["Selected"] = false;
                            }
                            else if (i == 2)
                            {
                                General.gbldsFilterAccAttribute.Tables["Station"].Rows[j]["Selected"] = false;
                            }
                            else if (i == 3)
                            {
                                General.gbldsFilterAccAttribute.Tables["Locality"].Rows[j]["Selected"] = false;
                            }
                            else if (i == 4)
                            {
                                General.gbldsFilterAccAttribute.Tables["AccGroup"].Rows[j]["Selected"] = false;
                            }
                        }

                    }
                }
            }
            // Drops the single leading comma, so ",3,7" becomes "3,7"; a category with nothing
            // checked stays an empty string.
            if (Region.Length > 0)
                if (Region.Substring(0, 1) == ",") Region = Region.Remove(0, 1);

            if (Area.Length > 0)
                if (Area.Substring(0, 1) == ",") Area = Area.Remove(0, 1);

            if (Station.Length > 0)
                if (Station.Substring(0, 1) == ",") Station = Station.Remove(0, 1);

            if (Locality.Length > 0)
                if (Locality.Substring(0, 1) == ",") Locality = Locality.Remove(0, 1);

            if (AccGroup.Length > 0)
                if (AccGroup.Substring(0, 1) == ",") AccGroup = AccGroup.Remove(0, 1);

            // The service takes AccGroup before Locality, which differs from the tree order, so
            // the argument order must be kept when changing this call.
            dsParty = objReports.wsGetFilterAccount(Region, Area, Station, AccGroup, Locality);

            // If the service returns no tables, the grid keeps its previous binding.
            if (dsParty.Tables.Count > 0)
            {
                dgParty.SetDataBinding(dsParty, dsParty.Tables[0].TableName, false);
                dgParty.Splits[0].DisplayColumns[0].Visible = false;
                dgParty.Columns["Selected"].ValueItems.Presentation = PresentationEnum.CheckBox;
                this.dgParty.Splits[0].DisplayColumns["Selected"].AutoSize();
                this.dgParty.Splits[0].DisplayColumns["Account"].AutoSize();
                UIGeneral.SetColumns(dgParty, this.Name);
            }
        }
        /// <summary>
        /// Stores the current account dataset in General.gbldsFilterAccount after SetFilterstring
        /// runs; SetFormLoad checks this value to choose between a fresh start and a restore.
        /// </summary>
        public override void BaseClosed()
        {
            SetFilterstring();
            General.gbldsFilterAccount = dsParty;
        }
        /// <summary>
        /// Disposes the designer container before the base form does its own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("Region");
            treeNode3.Name = "ndRegion";
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("Area");
            treeNode4.Name = "ndArea";
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("Station");
            treeNode5.Name = "ndStation";
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("Locality");
            treeNode6.Name = "ndLocality";
            System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("Ledger Group");
            treeNode7.Name = "ndAccGroup";
            this.tvParty.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode3,
            treeNode4,
            treeNode5,
            treeNode6,
            treeNode7});
            this.tvParty.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvParty_NodeMouseClick);
            // 
            // frmFilterAccount
            // 
            this.Name = "frmFilterAccount";
        }
        #endregion
    }
}
