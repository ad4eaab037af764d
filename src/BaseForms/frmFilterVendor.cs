/*
 * Runs the vendor filter dialog, or the manufacturer filter dialog, on top of frmFilter. On load,
 * SetFormLoad restores an earlier party list and attribute selections from shared globals, but
 * only when carry-forward is on. Clicking an empty attribute node in the tree fetches its list
 * from a web service once, caches it as a named table in the shared attribute DataSet and builds
 * the node's children from it. RefreshList rebuilds the party grid from those cached tables, and
 * BaseClosed writes the party list and the discontinued flag back to the globals for the next
 * opening.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace BaseForms
{
	/// <summary>
	/// Filter dialog keyed by party type 'V'; the inherited tree, grid and party DataSet are driven
	/// through the overrides below.
	/// </summary>
	public class frmFilterVendor : frmFilter
	{
		/// <summary>
		/// Designer container, released in Dispose.
		/// </summary>
		private global::System.ComponentModel.IContainer components;

		/// <summary>
		/// Created in InitializeComponent; its state feeds AllowDiscCust on refresh and is saved as
		/// the "Disc" extended property on close.
		/// </summary>
		private global::BrironexControls.BrironexCheckBox chkDiscontinue;

		/// <summary>
		/// Web service proxy for the generic id/name lists of regions, areas, stations, localities
		/// and refer-by entries.
		/// </summary>
		private wsTrekkerWinServices.wsGeneralService objGenreal = new wsTrekkerWinServices.wsGeneralService();

		/// <summary>
		/// Web service proxy for the refer-by manager tables, the posting accounts and the account
		/// groups.
		/// </summary>
		private wsTrekkerWinServices.wsReports objReports = new wsTrekkerWinServices.wsReports();

		public frmFilterVendor()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Builds the controls first, then copies each of the ten tree strings into the inherited
		/// member of the same name.
		/// </summary>
		public frmFilterVendor(string RegionTree, string AreaTree, string StationTree, string LocalityTree, string AcGroupTree, string ReferByTree, string ReferByRegionTree, string ReferByAreaTree, string ReferByLocalityTree, string AccGroupTree)
		{
			this.InitializeComponent();
			this.RegionTree = RegionTree;
			this.AreaTree = AreaTree;
			this.StationTree = StationTree;
			this.LocalityTree = LocalityTree;
			this.AcGroupTree = AcGroupTree;
			this.ReferByTree = ReferByTree;
			this.ReferByRegionTree = ReferByRegionTree;
			this.ReferByAreaTree = ReferByAreaTree;
			this.ReferByLocalityTree = ReferByLocalityTree;
			this.AccGroupTree = AccGroupTree;
		}

		/// <summary>
		/// Sets the title from IsManufacturer, then either resets to defaults or restores the saved
		/// filter.
		/// </summary>
		public override void SetFormLoad()
		{
			base.Text = "Vendor Filter";
			if (base.IsManufacturer)
			{
				base.Text = "Manufacturer Filter";
			}
			// With nothing saved, or carry-forward turned off in the system definition,
			// discontinued vendors are shown by default and the tree checks are reset; nothing is
			// restored.
			if (SystemClass.General.gbldsFilterVendor == null || !SystemClass.General.objSystemDef.CarryFwdFilter)
			{
				this.chkDiscontinue.Checked = true;
				base.ChkUnChkNodes();
				return;
			}
			base.dsParty = SystemClass.General.gbldsFilterVendor;
			// BaseClosed stores this as bool.ToString(), e.g. "True", which converts back here.
			this.chkDiscontinue.Checked = GeneralClass.BrironexConvert.ToBoolean(SystemClass.General.gbldsFilterVendor.ExtendedProperties["Disc"]);
			if (base.dsParty.Tables.Count > 0)
			{
				// Rebinds the grid to the first saved table, hides its first column and draws
				// "Selected" as a check box.
				this.dgParty.SetDataBinding(base.dsParty, base.dsParty.Tables[0].TableName, false);
				this.dgParty.Splits[0].DisplayColumns[0].Visible = false;
				this.dgParty.Columns["Selected"].ValueItems.Presentation = C1.Win.C1TrueDBGrid.PresentationEnum.CheckBox;
				this.dgParty.Splits[0].DisplayColumns["Vendor"].AutoSize();
				this.dgParty.Splits[0].DisplayColumns["Selected"].AutoSize();
				UIGeneral.SetColumns(this.dgParty, base.Name);
			}
			// Refills nine of the ten nodes from the cached tables, whose names match the ones the
			// click handler assigns; the posting-account node stays empty, so its list is fetched
			// again on its first click.
			if (SystemClass.General.gbldsFilterVendorAttribute != null)
			{
				SetNodes(SystemClass.General.gbldsFilterVendorAttribute.Tables["Region"], "ndRegion");
				SetNodes(SystemClass.General.gbldsFilterVendorAttribute.Tables["Area"], "ndArea");
				SetNodes(SystemClass.General.gbldsFilterVendorAttribute.Tables["Station"], "ndStation");
				SetNodes(SystemClass.General.gbldsFilterVendorAttribute.Tables["Locality"], "ndLocality");
				SetNodes(SystemClass.General.gbldsFilterVendorAttribute.Tables["AccGroup"], "ndAccGroup");
				SetNodes(SystemClass.General.gbldsFilterVendorAttribute.Tables["ReferBy"], "ndReferBy");
				SetNodes(SystemClass.General.gbldsFilterVendorAttribute.Tables["ReferBy(Region)"], "ndReferByRegion");
				SetNodes(SystemClass.General.gbldsFilterVendorAttribute.Tables["ReferBy(Area)"], "ndReferByArea");
				SetNodes(SystemClass.General.gbldsFilterVendorAttribute.Tables["ReferBy(Locality)"], "ndReferByLocality");
			}
		}

		/// <summary>
		/// Loads each node lazily: a branch runs only while the clicked node has no children, so
		/// later clicks reuse the cached table. Every branch follows the same steps: fetch, rename
		/// the table, add a false-by-default "Selected" column, replace any cached table of that
		/// name, then build the children with SetNodes.
		/// </summary>
		private void tvParty_NodeMouseClick(object sender, System.Windows.Forms.TreeNodeMouseClickEventArgs e)
		{
			if (e.Node.Name == "ndRegion" && this.tvParty.Nodes["ndRegion"].Nodes.Count == 0)
			{
				// Fetches the region list from tblRegion_Mas, using PKRegionID as the key and
				// Region as the name.
				DataSet dataSet = this.objGenreal.wsGetList("tblRegion_Mas", "PKRegionID", "Region", false);
				// The cache and SetNodes look tables up by this name, not by the service's table
				// name.
				dataSet.Tables[0].TableName = "Region";
				dataSet.Tables["Region"].Columns.Add("Selected", typeof(bool));
				// New rows start unselected, so a freshly fetched list filters nothing until items
				// are checked.
				dataSet.Tables["Region"].Columns["Selected"].DefaultValue = false;
				// DataSet table names must be unique, so the old cached table is removed first;
				// otherwise Add would throw a duplicate-name exception.
				if (SystemClass.General.gbldsFilterVendorAttribute != null && SystemClass.General.gbldsFilterVendorAttribute.Tables.Contains("Region"))
				{
					SystemClass.General.gbldsFilterVendorAttribute.Tables.Remove("Region");
				}
				// A DataTable can belong to only one DataSet, so a copy is added. The shared
				// attribute DataSet must already exist here, because Add is called without a null
				// check.
				SystemClass.General.gbldsFilterVendorAttribute.Tables.Add(dataSet.Tables["Region"].Copy());
				SetNodes(SystemClass.General.gbldsFilterVendorAttribute.Tables["Region"], "ndRegion");
			}
			else if (e.Node.Name == "ndArea" && this.tvParty.Nodes["ndArea"].Nodes.Count == 0)
			{
				DataSet dataSet2 = this.objGenreal.wsGetList("tblArea_Mas", "PKAreaID", "Area", false);
				dataSet2.Tables[0].TableName = "Area";
				dataSet2.Tables["Area"].Columns.Add("Selected", typeof(bool));
				dataSet2.Tables["Area"].Columns["Selected"].DefaultValue = false;
				if (SystemClass.General.gbldsFilterVendorAttribute != null && SystemClass.General.gbldsFilterVendorAttribute.Tables.Contains("Area"))
				{
					SystemClass.General.gbldsFilterVendorAttribute.Tables.Remove("Area");
				}
				SystemClass.General.gbldsFilterVendorAttribute.Tables.Add(dataSet2.Tables["Area"].Copy());
				SetNodes(SystemClass.General.gbldsFilterVendorAttribute.Tables["Area"], "ndArea");
			}
			else if (e.Node.Name == "ndStation" && this.tvParty.Nodes["ndStation"].Nodes.Count == 0)
			{
				DataSet dataSet3 = this.objGenreal.wsGetList("tblStation_Mas", "PKStationID", "Station", false);
				dataSet3.Tables[0].TableName = "Station";
				dataSet3.Tables["Station"].Columns.Add("Selected", typeof(bool));
				dataSet3.Tables["Station"].Columns["Selected"].DefaultValue = false;
				if (SystemClass.General.gbldsFilterVendorAttribute != null && SystemClass.General.gbldsFilterVendorAttribute.Tables.Contains("Station"))
				{
					SystemClass.General.gbldsFilterVendorAttribute.Tables.Remove("Station");
				}
				SystemClass.General.gbldsFilterVendorAttribute.Tables.Add(dataSet3.Tables["Station"].Copy());
				SetNodes(SystemClass.General.gbldsFilterVendorAttribute.Tables["Station"], "ndStation");
			}
			else if (e.Node.Name == "ndLocality" && this.tvParty.Nodes["ndLocality"].Nodes.Count == 0)
			{
				DataSet dataSet4 = this.objGenreal.wsGetList("tblLocality_Mas", "PKLocalityID", "Locality", false);
				dataSet4.Tables[0].TableName = "Locality";
				dataSet4.Tables["Locality"].Columns.Add("Selected", typeof(bool));
				dataSet4.Tables["Locality"].Columns["Selected"].DefaultValue = false;
				if (SystemClass.General.gbldsFilterVendorAttribute != null && SystemClass.General.gbldsFilterVendorAttribute.Tables.Contains("Locality"))
				{
					SystemClass.General.gbldsFilterVendorAttribute.Tables.Remove("Locality");
				}
				SystemClass.General.gbldsFilterVendorAttribute.Tables.Add(dataSet4.Tables["Locality"].Copy());
				SetNodes(SystemClass.General.gbldsFilterVendorAttribute.Tables["Locality"], "ndLocality");
			}
			else if (e.Node.Name == "ndReferBy" && this.tvParty.Nodes["ndReferBy"].Nodes.Count == 0)
			{
				DataSet dataSet5 = this.objGenreal.wsGetList("tblReferBy_MAs", "PKReferId", "ReferBy", false);
				dataSet5.Tables[0].TableName = "ReferBy";
				dataSet5.Tables["ReferBy"].Columns.Add("Selected", typeof(bool));
				dataSet5.Tables["ReferBy"].Columns["Selected"].DefaultValue = false;
				if (SystemClass.General.gbldsFilterVendorAttribute != null && SystemClass.General.gbldsFilterVendorAttribute.Tables.Contains("ReferBy"))
				{
					SystemClass.General.gbldsFilterVendorAttribute.Tables.Remove("ReferBy");
				}
				SystemClass.General.gbldsFilterVendorAttribute.Tables.Add(dataSet5.Tables["ReferBy"].Copy());
				SetNodes(SystemClass.General.gbldsFilterVendorAttribute.Tables["ReferBy"], "ndReferBy");
			}
			else if (e.Node.Name == "ndReferByRegion" && this.tvParty.Nodes["ndReferByRegion"].Nodes.Count == 0)
			{
				// The 'C' call returns several tables. This branch takes table 0, the Area branch
				// takes table 1 and the Locality branch takes table 2, and each branch makes its
				// own call.
				DataSet dataSet6 = this.objReports.wsGetAllreferByManager('C');
				dataSet6.Tables[0].TableName = "ReferBy(Region)";
				dataSet6.Tables["ReferBy(Region)"].Columns.Add("Selected", typeof(bool));
				dataSet6.Tables["ReferBy(Region)"].Columns["Selected"].DefaultValue = false;
				if (SystemClass.General.gbldsFilterVendorAttribute != null && SystemClass.General.gbldsFilterVendorAttribute.Tables.Contains("ReferBy(Region)"))
				{
					SystemClass.General.gbldsFilterVendorAttribute.Tables.Remove("ReferBy(Region)");
				}
				SystemClass.General.gbldsFilterVendorAttribute.Tables.Add(dataSet6.Tables["ReferBy(Region)"].Copy());
				SetNodes(SystemClass.General.gbldsFilterVendorAttribute.Tables["ReferBy(Region)"], "ndReferByRegion");
			}
			else if (e.Node.Name == "ndReferByArea" && this.tvParty.Nodes["ndReferByArea"].Nodes.Count == 0)
			{
				DataSet dataSet7 = this.objReports.wsGetAllreferByManager('C');
				// Uses the second table of the same result as the region branch.
				dataSet7.Tables[1].TableName = "ReferBy(Area)";
				dataSet7.Tables["ReferBy(Area)"].Columns.Add("Selected", typeof(bool));
				dataSet7.Tables["ReferBy(Area)"].Columns["Selected"].DefaultValue = false;
				if (SystemClass.General.gbldsFilterVendorAttribute != null && SystemClass.General.gbldsFilterVendorAttribute.Tables.Contains("ReferBy(Area)"))
				{
					SystemClass.General.gbldsFilterVendorAttribute.Tables.Remove("ReferBy(Area)");
				}
				SystemClass.General.gbldsFilterVendorAttribute.Tables.Add(dataSet7.Tables["ReferBy(Area)"].Copy());
				SetNodes(SystemClass.General.gbldsFilterVendorAttribute.Tables["ReferBy(Area)"], "ndReferByArea");
			}
			else if (e.Node.Name == "ndReferByLocality" && this.tvParty.Nodes["ndReferByLocality"].Nodes.Count == 0)
			{
				DataSet dataSet8 = this.objReports.wsGetAllreferByManager('C');
				// Uses the third table of the same result.
				dataSet8.Tables[2].TableName = "ReferBy(Locality)";
				dataSet8.Tables["ReferBy(Locality)"].Columns.Add("Selected", typeof(bool));
				dataSet8.Tables["ReferBy(Locality)"].Columns["Selected"].DefaultValue = false;
				if (SystemClass.General.gbldsFilterVendorAttribute != null && SystemClass.General.gbldsFilterVendorAttribute.Tables.Contains("ReferBy(Locality)"))
				{
					SystemClass.General.gbldsFilterVendorAttribute.Tables.Remove("ReferBy(Locality)");
				}
				SystemClass.General.gbldsFilterVendorAttribute.Tables.Add(dataSet8.Tables["ReferBy(Locality)"].Copy());
				SetNodes(SystemClass.General.gbldsFilterVendorAttribute.Tables["ReferBy(Locality)"], "ndReferByLocality");
			}
			else if (e.Node.Name == "ndAccount" && this.tvParty.Nodes["ndAccount"].Nodes.Count == 0)
			{
				// Posting-account list, cached under "Account".
				DataSet dataSet9 = this.objReports.wsGetVendorPostAccList();
				dataSet9.Tables[0].TableName = "Account";
				dataSet9.Tables["Account"].Columns.Add("Selected", typeof(bool));
				dataSet9.Tables["Account"].Columns["Selected"].DefaultValue = false;
				if (SystemClass.General.gbldsFilterVendorAttribute != null && SystemClass.General.gbldsFilterVendorAttribute.Tables.Contains("Account"))
				{
					SystemClass.General.gbldsFilterVendorAttribute.Tables.Remove("Account");
				}
				SystemClass.General.gbldsFilterVendorAttribute.Tables.Add(dataSet9.Tables["Account"].Copy());
				SetNodes(SystemClass.General.gbldsFilterVendorAttribute.Tables["Account"], "ndAccount");
			}
			else if (e.Node.Name == "ndAccGroup" && this.tvParty.Nodes["ndAccGroup"].Nodes.Count == 0)
			{
				// Account-group list, cached under "AccGroup" and restored by SetFormLoad.
				DataSet dataSet10 = this.objReports.wsGetVendorAccGrpList();
				dataSet10.Tables[0].TableName = "AccGroup";
				dataSet10.Tables["AccGroup"].Columns.Add("Selected", typeof(bool));
				dataSet10.Tables["AccGroup"].Columns["Selected"].DefaultValue = false;
				if (SystemClass.General.gbldsFilterVendorAttribute != null && SystemClass.General.gbldsFilterVendorAttribute.Tables.Contains("AccGroup"))
				{
					SystemClass.General.gbldsFilterVendorAttribute.Tables.Remove("AccGroup");
				}
				SystemClass.General.gbldsFilterVendorAttribute.Tables.Add(dataSet10.Tables["AccGroup"].Copy());
				SetNodes(SystemClass.General.gbldsFilterVendorAttribute.Tables["AccGroup"], "ndAccGroup");
			}
		}

		/// <summary>
		/// Copies the check box into AllowDiscCust before the list is rebuilt, so the new list
		/// follows the current setting. It then rebuilds from the cached attribute tables for party
		/// type 'V' and reapplies the saved column layout.
		/// </summary>
		public override void RefreshList(bool IsFromLeftClick)
		{
			base.AllowDiscCust = this.chkDiscontinue.Checked;
			SetPartyList(SystemClass.General.gbldsFilterVendorAttribute, 'V');
			UIGeneral.SetColumns(this.dgParty, base.Name);
		}

		/// <summary>
		/// Calls SetFilterstring first, then keeps the party DataSet for the next opening. The
		/// global holds the same object reference, not a copy, so the "Disc" property set next
		/// travels with it.
		/// </summary>
		public override void BaseClosed()
		{
			SetFilterstring();
			SystemClass.General.gbldsFilterVendor = base.dsParty;
			SystemClass.General.gbldsFilterVendor.ExtendedProperties["Disc"] = this.chkDiscontinue.Checked.ToString();
		}

		/// <summary>
		/// Releases the designer container before the base form's own cleanup.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds ten top-level nodes whose Name values match the checks in the click handler. They
		/// are added in display order, with Posting Account and Account Group after the refer-by
		/// nodes. The method then wires the click handler and adds the check box, with
		/// SetChildIndex 0 placing it at the front of the z-order.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new global::System.ComponentModel.Container();
			TreeNode treeNode = new TreeNode("Region");
			treeNode.Name = "ndRegion";
			TreeNode treeNode2 = new TreeNode("Area");
			treeNode2.Name = "ndArea";
			TreeNode treeNode3 = new TreeNode("Station");
			treeNode3.Name = "ndStation";
			TreeNode treeNode4 = new TreeNode("Locality");
			treeNode4.Name = "ndLocality";
			TreeNode treeNode5 = new TreeNode("Posting Account");
			treeNode5.Name = "ndAccount";
			TreeNode treeNode6 = new TreeNode("Refer By");
			treeNode6.Name = "ndReferBy";
			TreeNode treeNode7 = new TreeNode("Refer By(Region)");
			treeNode7.Name = "ndReferByRegion";
			TreeNode treeNode8 = new TreeNode("Refer By(Area)");
			treeNode8.Name = "ndReferByArea";
			TreeNode treeNode9 = new TreeNode("Refer By(Locality)");
			treeNode9.Name = "ndReferByLocality";
			TreeNode treeNode10 = new TreeNode("Account Group");
			treeNode10.Name = "ndAccGroup";
			this.tvParty.Nodes.AddRange(new TreeNode[]
			{
				treeNode,
				treeNode2,
				treeNode3,
				treeNode4,
				treeNode6,
				treeNode7,
				treeNode8,
				treeNode9,
				treeNode5,
				treeNode10
			});
			this.tvParty.NodeMouseClick += this.tvParty_NodeMouseClick;
			this.chkDiscontinue = new global::BrironexControls.BrironexCheckBox();
			this.chkDiscontinue.AutoSize = true;
			this.chkDiscontinue.Location = new global::System.Drawing.Point(73, 441);
			this.chkDiscontinue.Name = "chkDiscontinue";
			this.chkDiscontinue.Size = new global::System.Drawing.Size(140, 17);
			this.chkDiscontinue.TabIndex = 9;
			this.chkDiscontinue.Text = "Show Discontinued Vendors";
			this.chkDiscontinue.UseVisualStyleBackColor = true;
			base.Name = "frmFilterVendor";
			base.Controls.Add(this.chkDiscontinue);
			base.Controls.SetChildIndex(this.chkDiscontinue, 0);
		}
	}
}
