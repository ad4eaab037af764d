/*
 * Lets the user narrow a customer list through ten top-level tree categories: region, area,
 * station, locality, refer by, three refer-by groupings, posting account and account group. A
 * check box controls whether discontinued customers are shown. Clicking an empty category fetches
 * its list from a web service into the shared dataset General.gbldsFilterPartyAttribute, and
 * SetNodes builds the child nodes from it. RefreshList passes the check box state, that dataset
 * and the character 'C' to the inherited SetPartyList. On close the customer dataset and the check
 * box state are kept in General.gbldsFilterCustomer, and SetFormLoad restores both when
 * carry-forward of filters is on.
 */
using System;
using System.Collections.Generic;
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
	/// Summary description for frmFilterCustomer.
	/// </summary>
	public class frmFilterCustomer : BaseForms.frmFilter
	{
		/// <summary>
		/// Proxy used for the plain master lists: region, area, station, locality and refer by.
		/// </summary>
		wsTrekkerWinServices.wsGeneralService objGenreal = new wsTrekkerWinServices.wsGeneralService();
		/// <summary>
		/// Proxy used for the refer-by groupings, posting accounts and account groups.
		/// </summary>
		wsTrekkerWinServices.wsReports objReports = new wsTrekkerWinServices.wsReports();
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Checked on a fresh start and restored from the saved dataset otherwise; its value
		/// reaches AllowDiscCust only in RefreshList.
		/// </summary>
		private BrironexControls.BrironexCheckBox chkDiscontinue;

		public frmFilterCustomer()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Stores every tree string and the discontinued flag in inherited properties; AcGroupTree
		/// and AccGroupTree are two separate properties, and both are set.
		/// </summary>
		public frmFilterCustomer(string RegionTree, string AreaTree, string StationTree, string LocalityTree, string AcGroupTree, string ReferByTree, string ReferByRegionTree, string ReferByAreaTree, string ReferByLocalityTree, bool AllowDiscCust, string AccGroupTree)
		{
			InitializeComponent();

			this.RegionTree = RegionTree;
			this.AreaTree = AreaTree;
			this.StationTree = StationTree;
			this.LocalityTree = LocalityTree;
            this.AcGroupTree = AcGroupTree;
            this.ReferByTree = ReferByTree;
			this.ReferByRegionTree = ReferByRegionTree;
			this.ReferByAreaTree = ReferByAreaTree;
			this.ReferByLocalityTree = ReferByLocalityTree;
			this.AllowDiscCust = AllowDiscCust;
            this.AccGroupTree = AccGroupTree;
		}

		/// <summary>
		/// A fresh start happens when no customer filter was saved or CarryFwdFilter is off; the
		/// discontinued check box is then checked before ChkUnChkNodes sets up the tree.
		/// </summary>
		public override void SetFormLoad()
		{
			this.Text = "Customer Filter";
			if (General.gbldsFilterCustomer == null || General.objSystemDef.CarryFwdFilter==false)
			{
                chkDiscontinue.Checked = true;
                ChkUnChkNodes();
				return;
			}
            dsParty = General.gbldsFilterCustomer;
            // The check box state travels in the dataset's ExtendedProperties under the key Disc,
            // which BaseClosed writes as a string and this line converts back to a bool.
            chkDiscontinue.Checked = BrironexConvert.ToBoolean(General.gbldsFilterCustomer.ExtendedProperties["Disc"]);
            // Binds the restored grid the same way a refresh does, auto-sizing the Customer and
            // Selected columns.
            if (dsParty.Tables.Count > 0)
            {
                dgParty.SetDataBinding(dsParty, dsParty.Tables[0].TableName, false);
                dgParty.Splits[0].DisplayColumns[0].Visible = false;
                dgParty.Columns["Selected"].ValueItems.Presentation = PresentationEnum.CheckBox;
                this.dgParty.Splits[0].DisplayColumns["Customer"].AutoSize();
                this.dgParty.Splits[0].DisplayColumns["Selected"].AutoSize();
                UIGeneral.SetColumns(dgParty, this.Name);
            }
			// The table names, including those with parentheses, must match the names given in
			// tvParty_NodeMouseClick, or Tables[...] returns null.
			if (General.gbldsFilterPartyAttribute != null)
			{
				SetNodes(General.gbldsFilterPartyAttribute.Tables["Region"], "ndRegion");
				SetNodes(General.gbldsFilterPartyAttribute.Tables["Area"], "ndArea");
				SetNodes(General.gbldsFilterPartyAttribute.Tables["Station"], "ndStation");
				SetNodes(General.gbldsFilterPartyAttribute.Tables["Locality"], "ndLocality");
				SetNodes(General.gbldsFilterPartyAttribute.Tables["ReferBy"], "ndReferBy");
				SetNodes(General.gbldsFilterPartyAttribute.Tables["ReferBy(Region)"], "ndReferByRegion");
				SetNodes(General.gbldsFilterPartyAttribute.Tables["ReferBy(Area)"], "ndReferByArea");
				SetNodes(General.gbldsFilterPartyAttribute.Tables["ReferBy(Locality)"], "ndReferByLocality");
                SetNodes(General.gbldsFilterPartyAttribute.Tables["Account"], "ndAccount");
                SetNodes(General.gbldsFilterPartyAttribute.Tables["AccGroup"], "ndAccGroup");
            }
		}
		/// <summary>
		/// Follows the same lazy pattern as the account filter: the service is called only while
		/// the clicked category has no children. Each branch then renames the table, adds a
		/// Selected column that starts false, replaces any same-named table in the shared dataset
		/// with a copy, and calls SetNodes.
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
				if (General.gbldsFilterPartyAttribute != null && General.gbldsFilterPartyAttribute.Tables.Contains("Region"))
				{
					// The old table is removed first because DataSet table names must be unique.
					General.gbldsFilterPartyAttribute.Tables.Remove("Region");
				}
				// A copy is added because the fetched table still belongs to ds and cannot join a
				// second DataSet.
				General.gbldsFilterPartyAttribute.Tables.Add(ds.Tables["Region"].Copy());
                SetNodes(General.gbldsFilterPartyAttribute.Tables["Region"], "ndRegion");
			}
			else if (e.Node.Name == "ndArea" && tvParty.Nodes["ndArea"].Nodes.Count == 0)
			{
				ds = objGenreal.wsGetList("tblArea_Mas", "PKAreaID", "Area", false);
				ds.Tables[0].TableName = "Area";
				ds.Tables["Area"].Columns.Add("Selected", typeof(bool));
				ds.Tables["Area"].Columns["Selected"].DefaultValue = false;
				if (General.gbldsFilterPartyAttribute != null && General.gbldsFilterPartyAttribute.Tables.Contains("Area"))
				{
					General.gbldsFilterPartyAttribute.Tables.Remove("Area");
				}
				General.gbldsFilterPartyAttribute.Tables.Add(ds.Tables["Area"].Copy());
                SetNodes(General.gbldsFilterPartyAttribute.Tables["Area"], "ndArea");
			}
			else if (e.Node.Name == "ndStation" && tvParty.Nodes["ndStation"].Nodes.Count == 0)
			{
				ds = objGenreal.wsGetList("tblStation_Mas", "PKStationID", "Station", false);
				ds.Tables[0].TableName = "Station";
				ds.Tables["Station"].Columns.Add("Selected", typeof(bool));
				ds.Tables["Station"].Columns["Selected"].DefaultValue = false;
				if (General.gbldsFilterPartyAttribute != null && General.gbldsFilterPartyAttribute.Tables.Contains("Station"))
				{
					General.gbldsFilterPartyAttribute.Tables.Remove("Station");
				}
				General.gbldsFilterPartyAttribute.Tables.Add(ds.Tables["Station"].Copy());
                SetNodes(General.gbldsFilterPartyAttribute.Tables["Station"], "ndStation");
			}
            else if (e.Node.Name == "ndLocality" && tvParty.Nodes["ndLocality"].Nodes.Count == 0)
			{
				ds = objGenreal.wsGetList("tblLocality_Mas", "PKLocalityID", "Locality", false);
				ds.Tables[0].TableName = "Locality";
				ds.Tables["Locality"].Columns.Add("Selected", typeof(bool));
				ds.Tables["Locality"].Columns["Selected"].DefaultValue = false;
				if (General.gbldsFilterPartyAttribute != null && General.gbldsFilterPartyAttribute.Tables.Contains("Locality"))
				{
					General.gbldsFilterPartyAttribute.Tables.Remove("Locality");
				}
				General.gbldsFilterPartyAttribute.Tables.Add(ds.Tables["Locality"].Copy());
                SetNodes(General.gbldsFilterPartyAttribute.Tables["Locality"], "ndLocality");
			}
			else if (e.Node.Name == "ndReferBy" && tvParty.Nodes["ndReferBy"].Nodes.Count == 0)
			{
				// The refer-by list comes from the general service like the geographic lists, but
				// its key column is PKReferId.
				ds = objGenreal.wsGetList("tblReferBy_MAs", "PKReferId", "ReferBy", false);
				ds.Tables[0].TableName = "ReferBy";
				ds.Tables["ReferBy"].Columns.Add("Selected", typeof(bool));
				ds.Tables["ReferBy"].Columns["Selected"].DefaultValue = false;
				if (General.gbldsFilterPartyAttribute != null && General.gbldsFilterPartyAttribute.Tables.Contains("ReferBy"))
				{
					General.gbldsFilterPartyAttribute.Tables.Remove("ReferBy");
				}
				General.gbldsFilterPartyAttribute.Tables.Add(ds.Tables["ReferBy"].Copy());
                SetNodes(General.gbldsFilterPartyAttribute.Tables["ReferBy"], "ndReferBy");
			}
			else if (e.Node.Name == "ndReferByRegion" && tvParty.Nodes["ndReferByRegion"].Nodes.Count == 0)
			{
				// The three refer-by groupings all come from wsGetAllreferByManager('C'), which
				// returns several tables. This branch keeps table 0, the Area branch keeps table 1
				// and the Locality branch keeps table 2. Each branch calls the service again and
				// discards the tables it does not use.
				ds  = objReports.wsGetAllreferByManager('C');
				ds.Tables[0].TableName = "ReferBy(Region)";
				ds.Tables["ReferBy(Region)"].Columns.Add("Selected", typeof(bool));
				ds.Tables["ReferBy(Region)"].Columns["Selected"].DefaultValue = false;
				if (General.gbldsFilterPartyAttribute != null && General.gbldsFilterPartyAttribute.Tables.Contains("ReferBy(Region)"))
				{
					General.gbldsFilterPartyAttribute.Tables.Remove("ReferBy(Region)");
				}
				General.gbldsFilterPartyAttribute.Tables.Add(ds.Tables["ReferBy(Region)"].Copy());
                SetNodes(General.gbldsFilterPartyAttribute.Tables["ReferBy(Region)"], "ndReferByRegion");
			}
			else if (e.Node.Name == "ndReferByArea" && tvParty.Nodes["ndReferByArea"].Nodes.Count == 0)
			{
				ds  = objReports.wsGetAllreferByManager('C');
				// Only table 1 is renamed and kept; the other tables of this result are dropped
				// with ds.
				ds.Tables[1].TableName = "ReferBy(Area)";
				ds.Tables["ReferBy(Area)"].Columns.Add("Selected", typeof(bool));
				ds.Tables["ReferBy(Area)"].Columns["Selected"].DefaultValue = false;
				if (General.gbldsFilterPartyAttribute != null && General.gbldsFilterPartyAttribute.Tables.Contains("ReferBy(Area)"))
				{
					General.gbldsFilterPartyAttribute.Tables.Remove("ReferBy(Area)");
				}
				General.gbldsFilterPartyAttribute.Tables.Add(ds.Tables["ReferBy(Area)"].Copy());
                SetNodes(General.gbldsFilterPartyAttribute.Tables["ReferBy(Area)"], "ndReferByArea");
			}
			else if (e.Node.Name == "ndReferByLocality" && tvParty.Nodes["ndReferByLocality"].Nodes.Count == 0)
			{
				ds  = objReports.wsGetAllreferByManager('C');
				// Only table 2 is renamed and kept, so the service result must contain at least
				// three tables.
				ds.Tables[2].TableName = "ReferBy(Locality)";
				ds.Tables["ReferBy(Locality)"].Columns.Add("Selected", typeof(bool));
				ds.Tables["ReferBy(Locality)"].Columns["Selected"].DefaultValue = false;
				if (General.gbldsFilterPartyAttribute != null && General.gbldsFilterPartyAttribute.Tables.Contains("ReferBy(Locality)"))
				{
					General.gbldsFilterPartyAttribute.Tables.Remove("ReferBy(Locality)");
				}
				General.gbldsFilterPartyAttribute.Tables.Add(ds.Tables["ReferBy(Locality)"].Copy());
                SetNodes(General.gbldsFilterPartyAttribute.Tables["ReferBy(Locality)"], "ndReferByLocality");
			}
            else if (e.Node.Name == "ndAccount" && tvParty.Nodes["ndAccount"].Nodes.Count == 0)
            {
                // Posting accounts and account groups come from customer-specific lists in the
                // reports service, not from wsGetList.
                ds = objReports.wsGetCustPostAccList();
                ds.Tables[0].TableName = "Account";
                ds.Tables["Account"].Columns.Add("Selected", typeof(bool));
                ds.Tables["Account"].Columns["Selected"].DefaultValue = false;
                if (General.gbldsFilterPartyAttribute != null && General.gbldsFilterPartyAttribute.Tables.Contains("Account"))
                {
                    General.gbldsFilterPartyAttribute.Tables.Remove("Account");
                }
                General.gbldsFilterPartyAttribute.Tables.Add(ds.Tables["Account"].Copy());
                SetNodes(General.gbldsFilterPartyAttribute.Tables["Account"], "ndAccount");
            }
            else if (e.Node.Name == "ndAccGroup" && tvParty.Nodes["ndAccGroup"].Nodes.Count == 0)
            {
                ds = objReports.wsGetCustAccGrpList();
                ds.Tables[0].TableName = "AccGroup";
                ds.Tables["AccGroup"].Columns.Add("Selected", typeof(bool));
                ds.Tables["AccGroup"].Columns["Selected"].DefaultValue = false;
                if (General.gbldsFilterPartyAttribute != null && General.gbldsFilterPartyAttribute.Tables.Contains("AccGroup"))
                {
                    General.gbldsFilterPartyAttribute.Tables.Remove("AccGroup");
                }
                General.gbldsFilterPartyAttribute.Tables.Add(ds.Tables["AccGroup"].Copy());
                SetNodes(General.gbldsFilterPartyAttribute.Tables["AccGroup"], "ndAccGroup");
            }
		}

		/// <summary>
		/// Copies the check box into AllowDiscCust before the list is rebuilt; the IsFromLeftClick
		/// flag is ignored.
		/// </summary>
		public override void RefreshList(bool IsFromLeftClick)
		{
            AllowDiscCust = chkDiscontinue.Checked;
            SetPartyList(General.gbldsFilterPartyAttribute, 'C');
		}
        /// <summary>
        /// Saves dsParty first and then writes the check box state into that same dataset's
        /// ExtendedProperties as "True" or "False", which SetFormLoad reads back.
        /// </summary>
        public override void BaseClosed()
        {
            SetFilterstring();
            General.gbldsFilterCustomer = dsParty;
            General.gbldsFilterCustomer.ExtendedProperties["Disc"] = chkDiscontinue.Checked.ToString();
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
            System.Windows.Forms.TreeNode treeNode38 = new System.Windows.Forms.TreeNode("Posting Account");
            treeNode38.Name = "ndAccount";
            System.Windows.Forms.TreeNode treeNode39 = new System.Windows.Forms.TreeNode("Account Group");
            treeNode39.Name = "ndAccGroup";
            System.Windows.Forms.TreeNode treeNode40 = new System.Windows.Forms.TreeNode("Refer By");
            treeNode40.Name = "ndReferBy";
            System.Windows.Forms.TreeNode treeNode41 = new System.Windows.Forms.TreeNode("Refer By(Region)");
            treeNode41.Name = "ndReferByRegion";
            System.Windows.Forms.TreeNode treeNode42 = new System.Windows.Forms.TreeNode("Refer By(Area)");
            treeNode42.Name = "ndReferByArea";
            System.Windows.Forms.TreeNode treeNode43 = new System.Windows.Forms.TreeNode("Refer By(Locality)");
            treeNode43.Name = "ndReferByLocality";
            this.tvParty.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode3,
            treeNode4,
            treeNode5,
            treeNode6,
            treeNode40,
            treeNode41,
            treeNode42,
            treeNode43,
            treeNode38,
            treeNode39});
            this.tvParty.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvParty_NodeMouseClick);
            this.chkDiscontinue = new BrironexControls.BrironexCheckBox();
            // 
            // chkDiscontinue
            // 
            this.chkDiscontinue.AutoSize = true;
            this.chkDiscontinue.Location = new System.Drawing.Point(73, 441);
            this.chkDiscontinue.Name = "chkDiscontinue";
            this.chkDiscontinue.Size = new System.Drawing.Size(140, 17);
            this.chkDiscontinue.TabIndex = 9;
            this.chkDiscontinue.Text = "Show Discontinued Customers";
            this.chkDiscontinue.UseVisualStyleBackColor = true;
            // 
            // frmFilterCustomer
            // 
            this.Name = "frmFilterCustomer";
            this.Controls.Add(this.chkDiscontinue);
            this.Controls.SetChildIndex(this.chkDiscontinue, 0);
        }
        #endregion
    }
}
