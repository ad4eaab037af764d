/*
 * Product filter dialog built on frmFilter. tvParty lists attribute groups whose children are
 * fetched from web services the first time a group root is clicked, and tvLocation lists stock
 * locations. RefreshList turns the checked children into comma-separated ID or quoted-name lists,
 * passes them with the discontinued flag to wsGetFilterProduct, and binds the result to dgParty.
 * Group tables, each with a Selected column that mirrors the checks by row index, live in
 * SystemClass.General.gbldsFilterProdAttribute. On close the product and location datasets go into
 * SystemClass.General globals, so SetFormLoad can restore the trees, grid and checkbox when
 * CarryFwdFilter is on.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using wsTrekkerWinServices;
using GeneralClass;
using SystemClass;
using BrironexControls;

namespace BaseForms
{
    /// <summary>
    /// Each tvParty group root is named nd plus a group name, and that group's list is kept under
    /// the same name without the nd prefix as a table in the global attribute dataset. ndSize, for
    /// example, maps to the table Size. The click loader, the Set methods and RefreshList all
    /// depend on this naming.
    /// </summary>
    public class frmFilterProduct :frmFilter
    {
        /// <summary>
        /// Service proxies are created in CreateControls and disposed in Dispose. objwsProduct,
        /// objGenreal and objVendor supply the group and location lists, and objReports runs the
        /// product search.
        /// </summary>
        wsProduct objwsProduct;
        wsGeneralService objGenreal;
        wsReports objReports;
        wsVendorServices objVendor;
        /// <summary>
        /// List of stock locations behind tvLocation. Row i belongs to location child i, and its
        /// Selected column is rewritten from the checks in SetLocationString and then stored
        /// globally on close.
        /// </summary>
        DataSet dsLocation;
        DataSet dsFilterAttribute;
        /// <summary>
        /// Filtered products bound to dgParty. It is replaced on every service call in RefreshList
        /// and handed to SystemClass.General.gbldsFilterProduct on close, with the discontinued
        /// flag kept in its "Disc" extended property.
        /// </summary>
        public DataSet dsProduct;
        /// <summary>
        /// One-column PKID table of the checked locations, rebuilt by SetLocationString. Its XML
        /// becomes strFilterLocationIDs.
        /// </summary>
        public DataSet dsFilterLoc;
        /// <summary>
        /// XML built from the PKProdID column of dsProduct by GetXMLFromFilter. It is null when
        /// that column is absent, and again after BaseCancel.
        /// </summary>
        public String strFilterProduct;
        /// <summary>
        /// XML of dsFilterLoc when at least one location is checked, otherwise null once
        /// setFilterString runs. The value passed to the constructor is overwritten at that point.
        /// </summary>
        public String strFilterLocationIDs;
        /// <summary>
        /// Names of the checked locations joined with commas, for example "Main,Store 2", shown on
        /// LblFilterLoacation.
        /// </summary>
        public String strFilterLocations;
        /// <summary>
        /// Zero means no vendor. Any other value makes the Marketing group load the vendor's
        /// approved list, and that list is kept out of the global attribute dataset.
        /// </summary>
        public Int64 VendorID;
        /// <summary>
        /// Label that setFilterString fills with the location names. The footer constructor swaps
        /// in the caller's label here.
        /// </summary>
        public BrironexLabel LblFilterLoacation;
        private System.ComponentModel.IContainer components;
        public BrironexControls.BrironexTreeView tvLocation;
        private BrironexControls.BrironexCheckBox chkDiscontinue;

        /// <summary>
        /// InitializeComponent must run first, because the nodes CreateControls removes from
        /// tvParty are added there.
        /// </summary>
        public frmFilterProduct()
        {
            InitializeComponent();
            CreateControls();
        }
        
        /// <summary>
        /// The assignments come after CreateControls because it resets VendorID, strFilterProduct
        /// and strFilterLocationIDs to empty values. The tree strings are copied into the
        /// same-named members.
        /// </summary>
        public frmFilterProduct(Int64 VendorID, String strFilterProduct, String strFilterLocation, String CategoryTree, String MarketingTree, String BrandTree, String AttributeTree,
                                String ProductTree, String StrengthTree, String DescriptionTree, String CategoryGroupTree, String MarketingCoTree, String GenericTree, String ScheduleTree)
        {
            InitializeComponent();
            CreateControls();
            this.VendorID = VendorID;
            this.strFilterProduct = strFilterProduct;
            this.strFilterLocationIDs = strFilterLocation;
            
            this.CategoryGroupTree = CategoryGroupTree;
            this.MarketingCoTree = MarketingCoTree;
            this.CategoryTree = CategoryTree;
            this.MarketingTree = MarketingTree;
            this.BrandTree = BrandTree;
            this.AttributeTree = AttributeTree;
            this.ProductTree = ProductTree;
            this.StrengthTree = StrengthTree;
            this.DescriptionTree = DescriptionTree;
            this.GenericTree = GenericTree;
            this.ScheduleTree = ScheduleTree;
        }

        /// <summary>
        /// Copies the form's own label text and visibility onto lblFooter, then makes lblFooter the
        /// label setFilterString writes to. Location names therefore appear on the caller's footer
        /// label.
        /// </summary>
        public frmFilterProduct(BrironexLabel lblFooter)
        {
            InitializeComponent();
            CreateControls();
            lblFooter.Text = this.LblFilterLoacation.Text;
            lblFooter.Visible = this.LblFilterLoacation.Visible;
            this.LblFilterLoacation = lblFooter;
        }

        /// <summary>
        /// Resets every working field to an empty state. Unless the business type is "M", it also
        /// drops the Generic and Schedule roots, so RefreshList never sends IDs for those groups
        /// and the click loader never reaches them.
        /// </summary>
        public void CreateControls()
        {
            objwsProduct = new wsProduct();
            objGenreal = new wsGeneralService();
            objReports = new wsReports();
            objVendor = new wsVendorServices();
            dsLocation = new DataSet();
            dsFilterAttribute = new DataSet();
            dsProduct = new DataSet();
            dsFilterLoc = new DataSet();
            
            strFilterProduct = null;
            strFilterLocationIDs = "";
            strFilterLocations = "";
            VendorID = 0;

            LblFilterLoacation = new BrironexControls.BrironexLabel(components);

            if (SystemClass.General.objSystemDef.RegBusinessType != "M")
            {
                tvParty.Nodes.RemoveByKey("ndGeneric");
                tvParty.Nodes.RemoveByKey("ndSchedule");
            }
        }

        /// <summary>
        /// Appends one child per CategoryGroup row under ndCategoryGroup, tagged with PKCatgGroupID
        /// and checked from Selected. Nodes[i] is the node just added only when the root starts
        /// empty, so a root must not be filled twice. The method does nothing when the table is
        /// missing, which is how SetFormLoad skips groups never loaded.
        /// </summary>
        private void SetCategoryGroupNodes(DataSet dsCategory)
        {
            int i;

            if (dsCategory.Tables.Contains("CategoryGroup") == true)
            {
                for (i = 0; i < dsCategory.Tables["CategoryGroup"].Rows.Count; i++)
                {
                    tvParty.Nodes["ndCategoryGroup"].Nodes.Add(dsCategory.Tables["CategoryGroup"].Rows[i]["CategoryGroup"].ToString());
                    tvParty.Nodes["ndCategoryGroup"].Nodes[i].Tag = dsCategory.Tables["CategoryGroup"].Rows[i]["PKCatgGroupID"].ToString();
                    // Selected cells that are null, as for rows that existed before the column was
                    // added, are read through BrironexConvert.ToBoolean.
                    tvParty.Nodes["ndCategoryGroup"].Nodes[i].Checked = BrironexConvert.ToBoolean(dsCategory.Tables["CategoryGroup"].Rows[i]["Selected"]);
                }
                tvParty.Nodes["ndCategoryGroup"].Expand();
            }
        }

        /// <summary>
        /// Same pattern for Category rows: the text is the category name and the tag is
        /// PKProdCatgID, which RefreshList later sends unquoted.
        /// </summary>
        private void SetCategoryNodes(DataSet dsCategory)
        {
            int i;

            if (dsCategory.Tables.Contains("Category") == true)
            {
                for (i = 0; i < dsCategory.Tables["Category"].Rows.Count; i++)
                {
                    tvParty.Nodes["ndCategory"].Nodes.Add(dsCategory.Tables["Category"].Rows[i]["Category"].ToString());
                    tvParty.Nodes["ndCategory"].Nodes[i].Tag = dsCategory.Tables["Category"].Rows[i]["PKProdCatgID"].ToString();
                    tvParty.Nodes["ndCategory"].Nodes[i].Checked = BrironexConvert.ToBoolean(dsCategory.Tables["Category"].Rows[i]["Selected"]);
                }
                tvParty.Nodes["ndCategory"].Expand();
            }
        }

        /// <summary>
        /// Same pattern for MarketingCo rows, with CompanyName as the text and PKMktCompanyID as
        /// the tag.
        /// </summary>
        private void SetMarketingCoNodes(DataSet dsMarketing)
        {
            int i;

            if (dsMarketing.Tables.Contains("MarketingCo") == true)
            {
                for (i = 0; i < dsMarketing.Tables["MarketingCo"].Rows.Count; i++)
                {
                    tvParty.Nodes["ndMarketingCo"].Nodes.Add(dsMarketing.Tables["MarketingCo"].Rows[i]["CompanyName"].ToString());
                    tvParty.Nodes["ndMarketingCo"].Nodes[i].Tag = dsMarketing.Tables["MarketingCo"].Rows[i]["PKMktCompanyID"].ToString();
                    tvParty.Nodes["ndMarketingCo"].Nodes[i].Checked = BrironexConvert.ToBoolean(dsMarketing.Tables["MarketingCo"].Rows[i]["Selected"]);
                }
                tvParty.Nodes["ndMarketingCo"].Expand();
            }
        }

        /// <summary>
        /// Fills ndMarketing from a Marketing table using GroupName and PKMktGroupID. These column
        /// names are read whether the table came from the product service or from the vendor list,
        /// so both sources have to supply them.
        /// </summary>
        private void SetMarketingNodes(DataSet dsMarketing)
        {
            int i;

            if (dsMarketing.Tables.Contains("Marketing") == true)
            {
                for (i = 0; i < dsMarketing.Tables["Marketing"].Rows.Count; i++)
                {
                    tvParty.Nodes["ndMarketing"].Nodes.Add(dsMarketing.Tables["Marketing"].Rows[i]["GroupName"].ToString());
                    tvParty.Nodes["ndMarketing"].Nodes[i].Tag = dsMarketing.Tables["Marketing"].Rows[i]["PKMktGroupID"].ToString();
                    tvParty.Nodes["ndMarketing"].Nodes[i].Checked = BrironexConvert.ToBoolean(dsMarketing.Tables["Marketing"].Rows[i]["Selected"]);
                }
                tvParty.Nodes["ndMarketing"].Expand();
            }
        }

        /// <summary>
        /// Brand nodes get no tag. RefreshList sends their display text, quoted, instead of a key.
        /// </summary>
        private void SetBrandNodes(DataSet dsBrand)
        {
            int i;

            if (dsBrand.Tables.Contains("Brand") == true)
            {
                for (i = 0; i < dsBrand.Tables["Brand"].Rows.Count; i++)
                {
                    tvParty.Nodes["ndBrand"].Nodes.Add(dsBrand.Tables["Brand"].Rows[i]["Brand"].ToString());
                    tvParty.Nodes["ndBrand"].Nodes[i].Checked = BrironexConvert.ToBoolean(dsBrand.Tables["Brand"].Rows[i]["Selected"]);
                }
                tvParty.Nodes["ndBrand"].Expand();
            }
        }

        /// <summary>
        /// Same pattern for Attribute rows, tagged with PKProdAttrId.
        /// </summary>
        private void SetAttributeNodes(DataSet dsAttribute)        
        {
            int i;

            if (dsAttribute.Tables.Contains("Attribute") == true)
            {
                for (i = 0; i < dsAttribute.Tables["Attribute"].Rows.Count; i++)
                {
                    tvParty.Nodes["ndAttribute"].Nodes.Add(dsAttribute.Tables["Attribute"].Rows[i]["Attribute"].ToString());
                    tvParty.Nodes["ndAttribute"].Nodes[i].Tag = dsAttribute.Tables["Attribute"].Rows[i]["PKProdAttrId"].ToString();
                    tvParty.Nodes["ndAttribute"].Nodes[i].Checked = BrironexConvert.ToBoolean(dsAttribute.Tables["Attribute"].Rows[i]["Selected"]);
                }
                tvParty.Nodes["ndAttribute"].Expand();
            }
        }

        /// <summary>
        /// Both the text and the tag hold the product name, so RefreshList sends quoted names
        /// rather than keys for this group.
        /// </summary>
        private void SetProductNodes(DataSet dsProd)
        {
            int i;

            if (dsProd.Tables.Contains("Product") == true)
            {
                for (i = 0; i < dsProd.Tables["Product"].Rows.Count; i++)
                {
                    tvParty.Nodes["ndProduct"].Nodes.Add(dsProd.Tables["Product"].Rows[i]["Product"].ToString());
                    tvParty.Nodes["ndProduct"].Nodes[i].Tag = dsProd.Tables["Product"].Rows[i]["Product"].ToString();
                    tvParty.Nodes["ndProduct"].Nodes[i].Checked = BrironexConvert.ToBoolean(dsProd.Tables["Product"].Rows[i]["Selected"]);
                }
                tvParty.Nodes["ndProduct"].Expand();
            }
        }

        /// <summary>
        /// Size nodes show the Strength column and carry no tag. RefreshList sends their text in
        /// quotes.
        /// </summary>
        private void SetSizeNodes(DataSet dsSize)
        {
            int i;

            if (dsSize.Tables.Contains("Size") == true)
            {
                for (i = 0; i < dsSize.Tables["Size"].Rows.Count; i++)
                {
                    tvParty.Nodes["ndSize"].Nodes.Add(dsSize.Tables["Size"].Rows[i]["Strength"].ToString());
                    tvParty.Nodes["ndSize"].Nodes[i].Checked = BrironexConvert.ToBoolean(dsSize.Tables["Size"].Rows[i]["Selected"]);
                }
                tvParty.Nodes["ndSize"].Expand();
            }
        }

        /// <summary>
        /// Description nodes show the Word column and carry no tag. RefreshList joins their text
        /// without quotes.
        /// </summary>
        private void SetDescNodes(DataSet dsDesc)
        {
            int i;

            if (dsDesc.Tables.Contains("Description") == true)
            {
                for (i = 0; i < dsDesc.Tables["Description"].Rows.Count; i++)
                {
                    tvParty.Nodes["ndDescription"].Nodes.Add(dsDesc.Tables["Description"].Rows[i]["Word"].ToString());
                    tvParty.Nodes["ndDescription"].Nodes[i].Checked = BrironexConvert.ToBoolean(dsDesc.Tables["Description"].Rows[i]["Selected"]);
                }
                tvParty.Nodes["ndDescription"].Expand();
            }
        }

        /// <summary>
        /// Same pattern for Generic rows, using GenericName and PKGenericID. The root exists only
        /// for business type "M".
        /// </summary>
        private void SetGenericNodes(DataSet dsGeneric)
        {
            int i;

            if (dsGeneric.Tables.Contains("Generic") == true)
            {
                for (i = 0; i < dsGeneric.Tables["Generic"].Rows.Count; i++)
                {
                    tvParty.Nodes["ndGeneric"].Nodes.Add(dsGeneric.Tables["Generic"].Rows[i]["GenericName"].ToString());
                    tvParty.Nodes["ndGeneric"].Nodes[i].Tag = dsGeneric.Tables["Generic"].Rows[i]["PKGenericID"].ToString();
                    tvParty.Nodes["ndGeneric"].Nodes[i].Checked = BrironexConvert.ToBoolean(dsGeneric.Tables["Generic"].Rows[i]["Selected"]);
                }
                tvParty.Nodes["ndGeneric"].Expand();
            }
        }

        /// <summary>
        /// Same pattern for Schedule rows, using Schedule and PKScheduleID. This root also exists
        /// only for business type "M".
        /// </summary>
        private void SetScheduleNodes(DataSet dsSchedule)
        {
            int i;

            if (dsSchedule.Tables.Contains("Schedule") == true)
            {
                for (i = 0; i < dsSchedule.Tables["Schedule"].Rows.Count; i++)
                {
                    tvParty.Nodes["ndSchedule"].Nodes.Add(dsSchedule.Tables["Schedule"].Rows[i]["Schedule"].ToString());
                    tvParty.Nodes["ndSchedule"].Nodes[i].Tag = dsSchedule.Tables["Schedule"].Rows[i]["PKScheduleID"].ToString();
                    tvParty.Nodes["ndSchedule"].Nodes[i].Checked = BrironexConvert.ToBoolean(dsSchedule.Tables["Schedule"].Rows[i]["Selected"]);
                }
                tvParty.Nodes["ndSchedule"].Expand();
            }
        }

        /// <summary>
        /// Runs the base behaviour, then makes the children of each location root follow the root
        /// when it is checked. A root that is unchecked, or has no children yet, is left unchecked.
        /// Because location children exist only after loading, a root checked before loading ends
        /// up cleared.
        /// </summary>
        public override void ChkUnChkNodes()
        {
            int i;

                base.ChkUnChkNodes();
                for (i = 0; i < tvLocation.Nodes.Count; i++)
                {
                    if ((tvLocation.Nodes[i].Checked == true) && (tvLocation.Nodes[i].Nodes.Count > 0))
                    {
                        for (int j = 0; j < tvLocation.Nodes[i].Nodes.Count; j++)
                            tvLocation.Nodes[i].Nodes[j].Checked = tvLocation.Nodes[i].Checked;
                    }
                    else if (tvLocation.Nodes[i].Nodes.Count == 0 || tvLocation.Nodes[i].Checked == false)
                    {
                        tvLocation.Nodes[i].Checked = false;
                    }
                }
        }

        /// <summary>
        /// Loads a group's children the first time its root is clicked while still empty. It
        /// fetches the list, renames its table to the group name, adds a Selected column, replaces
        /// any older table of that name in the global attribute dataset with a copy, and fills the
        /// tree. Clicking a child, or a root already filled, does nothing. A copy is stored because
        /// a DataTable can belong to only one DataSet.
        /// </summary>
        private void tvParty_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            //Categories 

            DataSet dsCategory;

            if (e.Node.Name == "ndCategoryGroup" && tvParty.Nodes["ndCategoryGroup"].Nodes.Count == 0)
            {                
                // wsGetList is given a table, its key column and its display column. The result is
                // read as Tables[0], so the service has to return at least one table.
                dsCategory = objGenreal.wsGetList("tblCatgGroup_Mas", "PKCatgGroupID", "CategoryGroup", false);
                dsCategory.Tables[0].TableName = "CategoryGroup";

                dsCategory.Tables["CategoryGroup"].Columns.Add("Selected", typeof(bool));
                // The default of true applies only to rows added later. Rows already returned keep
                // a null Selected cell until a check is written back by RefreshList.
                dsCategory.Tables["CategoryGroup"].Columns["Selected"].DefaultValue = true;

                // An older table of the same name, left by an earlier form or a restored filter,
                // has to be removed first because Tables.Add rejects a duplicate table name.
                if (SystemClass.General.gbldsFilterProdAttribute != null && SystemClass.General.gbldsFilterProdAttribute.Tables.Contains("CategoryGroup") == true)
                {
                    SystemClass.General.gbldsFilterProdAttribute.Tables.Remove("CategoryGroup");
                }

                SetCategoryGroupNodes(dsCategory);
                // The copy is taken after the tree is filled from the same rows. Nodes and global
                // rows therefore share one order, which RefreshList relies on when it writes
                // checks back by index.
                SystemClass.General.gbldsFilterProdAttribute.Tables.Add(dsCategory.Tables["CategoryGroup"].Copy());
            }

            if (e.Node.Name == "ndCategory" && tvParty.Nodes["ndCategory"].Nodes.Count == 0)
            {                
                dsCategory = objwsProduct.wsGetListByProd("tblProdCatg_Mas", "PKProdCatgID", "Category", "FKProdCatgID");
                dsCategory.Tables[0].TableName = "Category";

                dsCategory.Tables["Category"].Columns.Add("Selected", typeof(bool));
                dsCategory.Tables["Category"].Columns["Selected"].DefaultValue = true;

                if (SystemClass.General.gbldsFilterProdAttribute != null && SystemClass.General.gbldsFilterProdAttribute.Tables.Contains("Category") == true)
                {
                    SystemClass.General.gbldsFilterProdAttribute.Tables.Remove("Category");
                }

                SetCategoryNodes(dsCategory);
                SystemClass.General.gbldsFilterProdAttribute.Tables.Add(dsCategory.Tables["Category"].Copy());
            }

            //Marketing Co           
            DataSet dsMarketing;

            if (e.Node.Name == "ndMarketingCo" && tvParty.Nodes["ndMarketingCo"].Nodes.Count == 0)
            {
                dsMarketing = new DataSet();
                dsMarketing = objGenreal.wsGetList("tblMktCompany_Mas", "PKMktCompanyID", "CompanyName", false);
                dsMarketing.Tables[0].TableName = "MarketingCo";

                // Unlike the other groups, the column is added only if the service did not already
                // return one, so a selection supplied with the list is kept.
                if (dsMarketing.Tables["MarketingCo"].Columns.Contains("Selected") == false)
                {
                    dsMarketing.Tables["MarketingCo"].Columns.Add("Selected", typeof(bool));
                    dsMarketing.Tables["MarketingCo"].Columns["Selected"].DefaultValue = true;
                }

                if (SystemClass.General.gbldsFilterProdAttribute.Tables.Contains("MarketingCo") == true)
                {
                    SystemClass.General.gbldsFilterProdAttribute.Tables.Remove("MarketingCo");
                }

                SetMarketingCoNodes(dsMarketing);
                SystemClass.General.gbldsFilterProdAttribute.Tables.Add(dsMarketing.Tables["MarketingCo"].Copy());
            }

            //Marketing            
            if (e.Node.Name == "ndMarketing" && tvParty.Nodes["ndMarketing"].Nodes.Count == 0)
            {
                dsMarketing = new DataSet();
                // Without a vendor the full marketing group list is loaded. With one, only the
                // groups returned by wsGetVendorApprovedMktCo are loaded.
                if (VendorID == 0)
                {
                    dsMarketing = objwsProduct.wsGetListByProd("tblMktGroup_Mas", "PKMktGroupID", "GroupName", "FKMktGroupID");
                }
                else
                {
                    dsMarketing = objVendor.wsGetVendorApprovedMktCo(VendorID);
                }
                dsMarketing.Tables[0].TableName = "Marketing";

                if (dsMarketing.Tables["Marketing"].Columns.Contains("Selected") == false)
                {
                    dsMarketing.Tables["Marketing"].Columns.Add("Selected", typeof(bool));
                    dsMarketing.Tables["Marketing"].Columns["Selected"].DefaultValue = true;
                }

                // The vendor-specific list never replaces or joins the global Marketing table, so
                // a later form without a vendor still finds the full list there.
                if (VendorID == 0 && SystemClass.General.gbldsFilterProdAttribute != null && SystemClass.General.gbldsFilterProdAttribute.Tables.Contains("Marketing") == true)
                {
                    SystemClass.General.gbldsFilterProdAttribute.Tables.Remove("Marketing");
                }

                SetMarketingNodes(dsMarketing);

                if (VendorID == 0)
                {
                    SystemClass.General.gbldsFilterProdAttribute.Tables.Add(dsMarketing.Tables["Marketing"].Copy());
                }
            }

            //Brand
            if (e.Node.Name == "ndBrand" && tvParty.Nodes["ndBrand"].Nodes.Count == 0)
            {
                // wsGetAllBrand is called with the column to list: "Brand" here, and "Product" and
                // "Strength" for the next two groups.
                DataSet dsBrand = objwsProduct.wsGetAllBrand("Brand");
                dsBrand.Tables[0].TableName = "Brand";
                dsBrand.Tables["Brand"].Columns.Add("Selected", typeof(bool));
                dsBrand.Tables["Brand"].Columns["Selected"].DefaultValue = true;

                if (SystemClass.General.gbldsFilterProdAttribute != null && SystemClass.General.gbldsFilterProdAttribute.Tables.Contains("Brand") == true)
                {
                    SystemClass.General.gbldsFilterProdAttribute.Tables.Remove("Brand");
                }

                SetBrandNodes(dsBrand);
                SystemClass.General.gbldsFilterProdAttribute.Tables.Add(dsBrand.Tables["Brand"].Copy());
            }
            //Attribute
            if (e.Node.Name == "ndAttribute" && tvParty.Nodes["ndAttribute"].Nodes.Count == 0)
            {
                DataSet dsAttribute = objGenreal.wsGetList("tblProdAttr_Mas", "PKProdAttrId", "Attribute", false);
                dsAttribute.Tables[0].TableName = "Attribute";
                dsAttribute.Tables["Attribute"].Columns.Add("Selected", typeof(bool));
                dsAttribute.Tables["Attribute"].Columns["Selected"].DefaultValue = true;

                if (SystemClass.General.gbldsFilterProdAttribute != null && SystemClass.General.gbldsFilterProdAttribute.Tables.Contains("Attribute") == true)
                {
                    SystemClass.General.gbldsFilterProdAttribute.Tables.Remove("Attribute");
                }

                SetAttributeNodes(dsAttribute);
                SystemClass.General.gbldsFilterProdAttribute.Tables.Add(dsAttribute.Tables["Attribute"].Copy());
            }
            //Product
            if (e.Node.Name == "ndProduct" && tvParty.Nodes["ndProduct"].Nodes.Count == 0)
            {
                // This local dsProduct hides the dsProduct field, so the grid's search result is
                // not touched by loading the Product group.
                DataSet dsProduct = objwsProduct.wsGetAllBrand("Product");
                dsProduct.Tables[0].TableName = "Product";
                dsProduct.Tables["Product"].Columns.Add("Selected", typeof(bool));
                dsProduct.Tables["Product"].Columns["Selected"].DefaultValue = true;

                if (SystemClass.General.gbldsFilterProdAttribute != null && SystemClass.General.gbldsFilterProdAttribute.Tables.Contains("Product") == true)
                {
                    SystemClass.General.gbldsFilterProdAttribute.Tables.Remove("Product");
                }

                SetProductNodes(dsProduct);
                SystemClass.General.gbldsFilterProdAttribute.Tables.Add(dsProduct.Tables["Product"].Copy());
            }
            //Strength
            if (e.Node.Name == "ndSize" && tvParty.Nodes["ndSize"].Nodes.Count == 0)
            {
                DataSet dsSize = objwsProduct.wsGetAllBrand("Strength");
                dsSize.Tables[0].TableName = "Size";
                dsSize.Tables["Size"].Columns.Add("Selected", typeof(bool));
                dsSize.Tables["Size"].Columns["Selected"].DefaultValue = true;

                if (SystemClass.General.gbldsFilterProdAttribute != null && SystemClass.General.gbldsFilterProdAttribute.Tables.Contains("Size") == true)
                {
                    SystemClass.General.gbldsFilterProdAttribute.Tables.Remove("Size");
                }

                SetSizeNodes(dsSize);
                SystemClass.General.gbldsFilterProdAttribute.Tables.Add(dsSize.Tables["Size"].Copy());
            }
            //Description
            if (e.Node.Name == "ndDescription" && tvParty.Nodes["ndDescription"].Nodes.Count == 0)
            {
                // Descriptions come from the cached global word list rather than from a service
                // call. Its first table is copied, so renaming it and adding Selected leave the
                // cache unchanged.
                DataSet dsDesc = new DataSet();
                dsDesc.Tables.Add(SystemClass.General.gbldsWordList.Tables[0].Copy());
                dsDesc.Tables[0].TableName = "Description";
                dsDesc.Tables["Description"].Columns.Add("Selected", typeof(bool));
                dsDesc.Tables["Description"].Columns["Selected"].DefaultValue = true;

                if (SystemClass.General.gbldsFilterProdAttribute != null && SystemClass.General.gbldsFilterProdAttribute.Tables.Contains("Description") == true)
                {
                    SystemClass.General.gbldsFilterProdAttribute.Tables.Remove("Description");
                }

                SetDescNodes(dsDesc);
                SystemClass.General.gbldsFilterProdAttribute.Tables.Add(dsDesc.Tables["Description"].Copy());
            }
            //Generic
            if (e.Node.Name == "ndGeneric" && tvParty.Nodes["ndGeneric"].Nodes.Count == 0)
            {
                // Only reachable when the business type kept the Generic root.
                DataSet dsGeneric = objGenreal.wsGetList("tblGeneric_Mas", "PKGenericID", "GenericName", false);

                dsGeneric.Tables[0].TableName = "Generic";

                dsGeneric.Tables["Generic"].Columns.Add("Selected", typeof(bool));
                dsGeneric.Tables["Generic"].Columns["Selected"].DefaultValue = true;

                if (SystemClass.General.gbldsFilterProdAttribute != null && SystemClass.General.gbldsFilterProdAttribute.Tables.Contains("Generic") == true)
                {
                    SystemClass.General.gbldsFilterProdAttribute.Tables.Remove("Generic");
                }
                SetGenericNodes(dsGeneric);
                SystemClass.General.gbldsFilterProdAttribute.Tables.Add(dsGeneric.Tables["Generic"].Copy());
            }
            //Schedule
            if (e.Node.Name == "ndSchedule" && tvParty.Nodes["ndSchedule"].Nodes.Count == 0)
            {
                DataSet dsSchedule = objGenreal.wsGetList("tblGenericSchedule_Mas", "PKScheduleID", "Schedule", false);

                dsSchedule.Tables[0].TableName = "Schedule";

                dsSchedule.Tables["Schedule"].Columns.Add("Selected", typeof(bool));
                dsSchedule.Tables["Schedule"].Columns["Selected"].DefaultValue = true;

                if (SystemClass.General.gbldsFilterProdAttribute != null && SystemClass.General.gbldsFilterProdAttribute.Tables.Contains("Schedule") == true)
                {
                    SystemClass.General.gbldsFilterProdAttribute.Tables.Remove("Schedule");
                }

                SetScheduleNodes(dsSchedule);
                SystemClass.General.gbldsFilterProdAttribute.Tables.Add(dsSchedule.Tables["Schedule"].Copy());
            }
        }

        /// <summary>
        /// Loads locations the first time the Location root is clicked while it has no children.
        /// Administrators get every location, and other users get a copy of their own location
        /// list. The list is kept in dsLocation for SetLocationString.
        /// </summary>
        private void tvLocation_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Node.Name == "ndLocation" && tvLocation.Nodes["ndLocation"].Nodes.Count == 0)
            {
                if (SystemClass.General.objSystemDef.IsAdmin == true)
                {
                    dsLocation = objGenreal.wsGetList("tblLoc_Mas", "PKLocationID", "StockLocation", false);
                }
                else
                {
                    dsLocation = SystemClass.General.gbldsUserLocation.Copy();
                }

                SetLocationNodes(dsLocation);
            }
        }

        /// <summary>
        /// Adds one child under the first location root for each row of Tables[0]. Each child shows
        /// StockLocation and is tagged with PKLocationID, or with FKLocationID when that column is
        /// absent. The method does nothing when the dataset has no tables. Children are built in
        /// row order and assume an empty root, which SetLocationString relies on.
        /// </summary>
        private void SetLocationNodes(DataSet dsLocation)
        {
            // When the "Selected" column is missing it is added with no default, so the nodes
            // start with the value BrironexConvert gives for a null cell.
            if (dsLocation.Tables.Count > 0 && dsLocation.Tables[0].Columns.Contains("Selected") == false)
            {
                dsLocation.Tables[0].Columns.Add("Selected", typeof(bool));
            }

            if (dsLocation.Tables.Count > 0)
            {
                for (int i = 0; i < dsLocation.Tables[0].Rows.Count; i++)
                {
                    tvLocation.Nodes[0].Nodes.Add(dsLocation.Tables[0].Rows[i]["StockLocation"].ToString());
                    if (dsLocation.Tables[0].Columns.Contains("PKLocationID") == true)
                    {
                        tvLocation.Nodes[0].Nodes[i].Tag = dsLocation.Tables[0].Rows[i]["PKLocationID"].ToString();
                    }
                    else
                    {
                        tvLocation.Nodes[0].Nodes[i].Tag = dsLocation.Tables[0].Rows[i]["FKLocationID"].ToString();
                    }
                    // On restore this reproduces the checks that SetLocationString saved into
                    // Selected.
                    tvLocation.Nodes[0].Nodes[i].Checked = BrironexConvert.ToBoolean(dsLocation.Tables[0].Rows[i]["Selected"]);

                    tvLocation.Nodes[0].Expand();
                }
            }
        }

        /// <summary>
        /// Keeps parent and children consistent: unchecking a node clears its children, and
        /// checking a child checks its parent. Checking the root does not check its children here;
        /// ChkUnChkNodes does that. Setting Checked inside the handler raises AfterCheck again for
        /// each changed node, and the chain stops at the root because it has no parent.
        /// </summary>
        private void tvLocation_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (e.Node.Checked == false)
            {
                for (int i = 0; i < e.Node.Nodes.Count; i++)
                {
                    e.Node.Nodes[i].Checked = false;
                }
            }
            else
            {
                if (e.Node.Parent != null)
                {
                    e.Node.Parent.Checked = true;
                    SendKeys.Send("{Down}");
                }
            }
        }

        /// <summary>
        /// Builds the values handed back to callers. It runs RefreshList(true) first if no product
        /// search has produced a table, refreshes the location strings, turns the PKProdID column
        /// of dsProduct into XML through GetXMLFromFilter, and shows the location names on
        /// LblFilterLoacation, hiding the label when none are checked.
        /// </summary>
        private void setFilterString()
        {
            if (dsProduct.Tables.Count == 0)
            {
                // With nothing checked in tvParty, this call finds no table to clear and leaves
                // dsProduct empty, so strFilterProduct stays null.
                RefreshList(true);
            }

            SetLocationString();
            strFilterProduct = null;

            if (dsProduct.Tables.Count > 0 && dsProduct.Tables.Count > 0 && dsProduct.Tables[0].Columns.Contains("PKProdID") == true)
            {
                strFilterProduct = GetXMLFromFilter(dsProduct, "PKProdID");
            }

            LblFilterLoacation.Text = strFilterLocations;

            if (strFilterLocations.Trim().Length > 0)
            {
                LblFilterLoacation.Visible = true;
            }
            else
            {
                LblFilterLoacation.Visible = false;
            }
        }

        /// <summary>
        /// Rebuilds dsFilterLoc, strFilterLocationIDs and strFilterLocations from the checked
        /// children of the first location root. It also writes each node's check into the Selected
        /// column of the matching dsLocation row.
        /// </summary>
        private void SetLocationString()
        {
            // If the location tree was never opened, the list is loaded here with every row
            // unselected, so the dataset stored on close still has a Selected column. The node
            // loop below then finds no children.
            if (dsLocation.Tables.Count == 0)
            {
                if (SystemClass.General.objSystemDef.IsAdmin == true)
                {
                    dsLocation = objGenreal.wsGetList("tblLoc_Mas", "PKLocationID", "StockLocation", false);
                }
                else
                {
                    dsLocation = SystemClass.General.gbldsUserLocation.Copy();
                }

                if (dsLocation.Tables[0].Columns.Contains("Selected") == false)
                {
                    dsLocation.Tables[0].Columns.Add("Selected", typeof(bool));
                }

                for (int i = 0; i < dsLocation.Tables[0].Rows.Count; i++)
                {
                    dsLocation.Tables[0].Rows[i]["Selected"] = false;
                }
            }

            strFilterLocationIDs = null;
            strFilterLocations = "";

            dsFilterLoc = new DataSet();
            dsFilterLoc.Tables.Add();
            // Each tag string is stored into an Int64 column, so every location tag has to parse
            // as a number.
            dsFilterLoc.Tables[0].Columns.Add("PKID", typeof(Int64));

            for (int i = 0; i < tvLocation.Nodes[0].Nodes.Count; i++)
            {
                if (tvLocation.Nodes[0].Nodes[i].Checked == true)
                {
                    DataRow dr = dsFilterLoc.Tables[0].NewRow();
                    dr["PKID"] = tvLocation.Nodes[0].Nodes[i].Tag;

                    dsFilterLoc.Tables[0].Rows.Add(dr);
                    strFilterLocations = strFilterLocations + "," + tvLocation.Nodes[0].Nodes[i].Text;
                    // Row i is taken to be node i's location, since SetLocationNodes builds the
                    // children in row order.
                    dsLocation.Tables[0].Rows[i]["Selected"] = true;
                }
                else
                {
                    dsLocation.Tables[0].Rows[i]["Selected"] = false;
                }
            }

            // Every name was prefixed with a comma, so a non-empty string always starts with one.
            // For example, checking Main and Store 2 gives ",Main,Store 2", which is trimmed to
            // "Main,Store 2". With nothing checked, strFilterLocationIDs stays null.
            if (strFilterLocations.Length > 0 && strFilterLocations.Substring(0, 1).ToString() == ",")
            {
                strFilterLocationIDs = dsFilterLoc.GetXml();
                dsFilterLoc = dsFilterLoc.Copy();
                strFilterLocations = strFilterLocations.Remove(0, 1);
            }
        }

        /// <summary>
        /// Starts fresh, with discontinued products shown and location checks normalised, when
        /// CarryFwdFilter is off or both globals are null. The &amp;&amp; binds tighter than ||.
        /// Otherwise it reuses the saved datasets, rebinds the grid, restores the discontinued
        /// flag, and rebuilds the location and group trees from the saved tables.
        /// </summary>
        public override void SetFormLoad()
        {
            if(SystemClass.General.gbldsFilterProduct==null && SystemClass.General.gbldsFilterLocation == null ||SystemClass.General.objSystemDef.CarryFwdFilter == false)
            {                
                chkDiscontinue.Checked = true;
                ChkUnChkNodes();
                return;
            }

            // The fields now refer to the global datasets themselves, not copies. Later row clears
            // in RefreshList or BaseCancel therefore change the saved filter as well.
            dsProduct = SystemClass.General.gbldsFilterProduct;
            dsLocation = SystemClass.General.gbldsFilterLocation;
            // BaseClosed stores this property as the text of a bool, "True" or "False".
            chkDiscontinue.Checked =BrironexConvert.ToBoolean(SystemClass.General.gbldsFilterProduct.ExtendedProperties["Disc"]);

            if (dsProduct.Tables.Count > 0)
            {
                dgParty.SetDataBinding(dsProduct, dsProduct.Tables[0].TableName, false);
                // The first grid column is hidden and Selected is shown as a check box, the same
                // layout RefreshList applies after a search.
                dgParty.Splits[0].DisplayColumns[0].Visible = false;
                dgParty.Columns["Selected"].ValueItems.Presentation = C1.Win.C1TrueDBGrid.PresentationEnum.CheckBox;
                dgParty.Splits[0].DisplayColumns["NameToDisplay"].AutoSize();

                UIGeneral.SetColumns(dgParty, this.Name);
            }

            SetLocationNodes(dsLocation);            

            // Group trees are rebuilt only from tables present in the global dataset, since each
            // Set method skips a missing one. With a vendor, the marketing list is fetched again
            // because the vendor list is never stored globally.
            if (SystemClass.General.gbldsFilterProdAttribute != null && SystemClass.General.objSystemDef.CarryFwdFilter == true)
            {
                if (VendorID == 0)
                {
                    SetMarketingNodes(SystemClass.General.gbldsFilterProdAttribute);
                }
                else
                {
                    DataSet dsMarketing = objVendor.wsGetVendorApprovedMktCo(VendorID);
                    SetMarketingNodes(dsMarketing);
                }

                SetAttributeNodes(SystemClass.General.gbldsFilterProdAttribute);
                SetProductNodes(SystemClass.General.gbldsFilterProdAttribute);
                SetCategoryNodes(SystemClass.General.gbldsFilterProdAttribute);
                SetBrandNodes(SystemClass.General.gbldsFilterProdAttribute);
                SetSizeNodes(SystemClass.General.gbldsFilterProdAttribute);
                SetDescNodes(SystemClass.General.gbldsFilterProdAttribute);

                SetCategoryGroupNodes(SystemClass.General.gbldsFilterProdAttribute);
                SetMarketingCoNodes(SystemClass.General.gbldsFilterProdAttribute);
                SetGenericNodes(SystemClass.General.gbldsFilterProdAttribute);
                SetScheduleNodes(SystemClass.General.gbldsFilterProdAttribute);
            }
        }

        /// <summary>
        /// Collects the checked children of each checked tvParty root into one comma-separated
        /// string per group. It writes every child's check back to the global table row at the same
        /// index, then calls wsGetFilterProduct and binds the result. Children under an unchecked
        /// root are neither sent nor written back, so their saved Selected values stay as they
        /// were. Locations are taken from every checked location child, whatever the root's state.
        /// </summary>
        public override void RefreshList(bool IsFromLeftClick)
        {
            string ProdIDs = "";
            string AttribIDs = "";
            string BrandIDs = "";
            string CategoryIDs = "";
            string LocationIDs = "";
            string LocationNames = "";
            string MarketingIDs = "";
            string SizeNames = "";
            string DescNames = "";
            string CategGroupIDs = "";
            string MktCompanyIDs = "";
            string GenericIDs = "";
            string ScheduleIDs = "";

            int i = 0;

            string TableName;
            foreach (TreeNode ndTree in tvParty.Nodes)
            {
                // i restarts at each root and counts its children, which gives the row index into
                // that group's global table.
                i = 0;
                if(ndTree.Checked == true && ndTree.Nodes.Count > 0)
                {
                    foreach (TreeNode ndTag in ndTree.Nodes)
                    {
                        switch (ndTree.Name)
                        {
                            case "ndCategoryGroup":
                                {
                                    //Set Checked Values in Global Dataset
                                    TableName = "CategoryGroup";
                                    if (SystemClass.General.gbldsFilterProdAttribute.Tables.Contains(TableName) == true)
                                    {
                                        SystemClass.General.gbldsFilterProdAttribute.Tables[TableName].Rows[i]["Selected"] = ndTag.Checked;
                                    }

                                    if (ndTag.Checked == true)
                                    {
                                        // ID groups are sent unquoted. For example, checked tags 3
                                        // and 7 give ",3,7", which is later trimmed to "3,7".
                                        CategGroupIDs = CategGroupIDs + "," + ndTag.Tag.ToString().Replace("'", "''");
                                    }
                                }
                                break;

                            case "ndCategory":
                                {
                                    //Set Checked Values in Global Dataset
                                    TableName = "Category";
                                    if (SystemClass.General.gbldsFilterProdAttribute.Tables.Contains(TableName) == true)
                                    {
                                        SystemClass.General.gbldsFilterProdAttribute.Tables[TableName].Rows[i]["Selected"] = ndTag.Checked;
                                    }

                                    if (ndTag.Checked == true)
                                    {
                                        CategoryIDs = CategoryIDs + "," + ndTag.Tag.ToString().Replace("'", "''");
                                    }
                                }
                                break;

                            case "ndMarketingCo":
                                {
                                    //Set Checked Values in Global Dataset
                                    TableName = "MarketingCo";
                                    if (SystemClass.General.gbldsFilterProdAttribute.Tables.Contains(TableName) == true)
                                    {
                                        SystemClass.General.gbldsFilterProdAttribute.Tables[TableName].Rows[i]["Selected"] = ndTag.Checked;
                                    }

                                    if (ndTag.Checked == true)
                                    {
                                        MktCompanyIDs = MktCompanyIDs + "," + ndTag.Tag.ToString().Replace("'", "''");
                                    }
                                }
                                break;

                            case "ndMarketing":
                                {
                                    //Set Checked Values in Global Dataset  
                                    TableName = "Marketing";
                                    // With a vendor, the tree shows the vendor list, whose rows
                                    // are not the global Marketing rows, so no check is written
                                    // back.
                                    if (VendorID == 0 && SystemClass.General.gbldsFilterProdAttribute.Tables.Contains(TableName) == true)
                                    {
                                        SystemClass.General.gbldsFilterProdAttribute.Tables[TableName].Rows[i]["Selected"] = ndTag.Checked;
                                    }

                                    if (ndTag.Checked == true)
                                    {
                                        MarketingIDs = MarketingIDs + "," + ndTag.Tag.ToString().Replace("'", "''");
                                    }
                                }
                                break;

                            case "ndBrand":
                                {
                                    //Set Checked Values in Global Dataset                                    
                                    TableName = "Brand";
                                    if (SystemClass.General.gbldsFilterProdAttribute.Tables.Contains(TableName) == true)
                                    {
                                        SystemClass.General.gbldsFilterProdAttribute.Tables[TableName].Rows[i]["Selected"] = ndTag.Checked;
                                    }

                                    if (ndTag.Checked == true)
                                    {
                                        // Brand, Product and Size values are quoted names with
                                        // apostrophes doubled. For example, Acme and O'Neil give
                                        // ",'Acme','O''Neil'", which becomes "'Acme','O''Neil'"
                                        // once the leading comma is removed.
                                        BrandIDs = BrandIDs + ",'" + ndTag.Text.ToString().Replace("'", "''") + "'";
                                    }
                                }
                                break;

                            case "ndAttribute":
                                {
                                    //Set Checked Values in Global Dataset
                                    TableName = "Attribute";
                                    if (SystemClass.General.gbldsFilterProdAttribute.Tables.Contains(TableName) == true)
                                    {
                                        SystemClass.General.gbldsFilterProdAttribute.Tables[TableName].Rows[i]["Selected"] = ndTag.Checked;
                                    }

                                    if (ndTag.Checked == true)
                                    {
                                        AttribIDs = AttribIDs + "," + ndTag.Tag.ToString().Replace("'", "''");
                                    }
                                }
                                break;

                            case "ndProduct":
                                {
                                    //Set Checked Values in Global Dataset
                                    TableName = "Product";
                                    if (SystemClass.General.gbldsFilterProdAttribute.Tables.Contains(TableName) == true)
                                    {
                                        SystemClass.General.gbldsFilterProdAttribute.Tables[TableName].Rows[i]["Selected"] = ndTag.Checked;
                                    }

                                    if (ndTag.Checked == true)
                                    {
                                        ProdIDs = ProdIDs + ",'" + ndTag.Tag.ToString().Replace("'", "''") + "'";
                                    }
                                }
                                break;

                            case "ndSize":
                                {
                                    //Set Checked Values in Global Dataset
                                    TableName = "Size";
                                    if (SystemClass.General.gbldsFilterProdAttribute.Tables.Contains(TableName) == true)
                                    {
                                        SystemClass.General.gbldsFilterProdAttribute.Tables[TableName].Rows[i]["Selected"] = ndTag.Checked;
                                    }

                                    if (ndTag.Checked == true)
                                    {
                                        SizeNames = SizeNames + ",'" + ndTag.Text.ToString().Replace("'", "''") + "'";
                                    }
                                }
                                break;

                            case "ndDescription":
                                {
                                    //Set Checked Values in Global Dataset
                                    TableName = "Description";
                                    if (SystemClass.General.gbldsFilterProdAttribute.Tables.Contains(TableName) == true)
                                    {
                                        SystemClass.General.gbldsFilterProdAttribute.Tables[TableName].Rows[i]["Selected"] = ndTag.Checked;
                                    }
                                    if (ndTag.Checked == true)
                                    {
                                        DescNames = DescNames + "," + ndTag.Text.ToString();
                                    }
                                }
                                break;

                            case "ndGeneric":
                                {
                                    //Set Checked Values in Global Dataset
                                    TableName = "Generic";
                                    if (SystemClass.General.gbldsFilterProdAttribute.Tables.Contains(TableName) == true)
                                    {
                                        SystemClass.General.gbldsFilterProdAttribute.Tables[TableName].Rows[i]["Selected"] = ndTag.Checked;
                                    }

                                    if (ndTag.Checked == true)
                                    {
                                        GenericIDs = GenericIDs + "," + ndTag.Tag.ToString();
                                    }
                                }
                                break;

                            case "ndSchedule":
                                {
                                    //Set Checked Values in Global Dataset
                                    TableName = "Schedule";
                                    if (SystemClass.General.gbldsFilterProdAttribute.Tables.Contains(TableName) == true)
                                    {
                                        SystemClass.General.gbldsFilterProdAttribute.Tables[TableName].Rows[i]["Selected"] = ndTag.Checked;
                                    }

                                    if (ndTag.Checked == true)
                                    {
                                        ScheduleIDs = ScheduleIDs + "," + ndTag.Tag.ToString();
                                    }
                                }
                                break;
                        }
                        i++;
                    }
                }
            }            
            
            // Location IDs come from each checked child of the first location root. The Location
            // root itself does not have to be checked.
            i = 0;
            //Locations
            for (i = 0; i < tvLocation.Nodes[0].Nodes.Count; i++)
            {
                if (tvLocation.Nodes[0].Nodes[i].Checked == true)
                {
                    LocationIDs = LocationIDs + "," + tvLocation.Nodes[0].Nodes[i].Tag.ToString();
                }
            }

            // Each list was built with a leading comma, so removing the first character leaves a
            // plain comma-separated list. Empty lists stay empty.
            if (LocationIDs.Length > 0 && LocationIDs.Substring(0, 1).ToString() == ",")
            {
                LocationIDs = LocationIDs.Remove(0, 1);
            }

            if (ProdIDs.Length > 0 && ProdIDs.Substring(0, 1).ToString() == ",")
            {
                ProdIDs = ProdIDs.Remove(0, 1);
            }

            if (BrandIDs.Length > 0 && BrandIDs.Substring(0, 1).ToString() == ",")
            {
                BrandIDs = BrandIDs.Remove(0, 1);
            }

            if (AttribIDs.Length > 0 && AttribIDs.Substring(0, 1).ToString() == ",")
            {
                AttribIDs = AttribIDs.Remove(0, 1);
            }

            if (CategoryIDs.Length > 0 && CategoryIDs.Substring(0, 1).ToString() == ",")
            {
                CategoryIDs = CategoryIDs.Remove(0, 1);
            }

            if (MarketingIDs.Length > 0 && MarketingIDs.Substring(0, 1).ToString() == ",")
            {
                MarketingIDs = MarketingIDs.Remove(0, 1);
            }

            if (SizeNames.Length > 0 && SizeNames.Substring(0, 1).ToString() == ",")
            {
                SizeNames = SizeNames.Remove(0, 1);
            }

            if (DescNames.Length > 0 && DescNames.Substring(0, 1).ToString() == ",")
            {
                DescNames = DescNames.Remove(0, 1);
            }

            if (CategGroupIDs.Length > 0 && CategGroupIDs.Substring(0, 1).ToString() == ",")
            {
                CategGroupIDs = CategGroupIDs.Remove(0, 1);
            }

            if (MktCompanyIDs.Length > 0 && MktCompanyIDs.Substring(0, 1).ToString() == ",")
            {
                MktCompanyIDs = MktCompanyIDs.Remove(0, 1);
            }

            if (GenericIDs.Length > 0 && GenericIDs.Substring(0, 1).ToString() == ",")
            {
                GenericIDs = GenericIDs.Remove(0, 1);
            }

            if (ScheduleIDs.Length > 0 && ScheduleIDs.Substring(0, 1).ToString() == ",")
            {
                ScheduleIDs = ScheduleIDs.Remove(0, 1);
            }

            // A left click with no group value selected empties the grid instead of calling the
            // service. Checked locations or the discontinued flag alone never start a search from
            // a click. A call with IsFromLeftClick false always goes to the service, even with
            // every list empty.
            if (IsFromLeftClick == true && ProdIDs == "" && AttribIDs == "" && BrandIDs == "" && CategoryIDs == "" && MarketingIDs == "" && SizeNames == "" && DescNames == "" && CategGroupIDs==""&&MktCompanyIDs==""&&GenericIDs=="" &&ScheduleIDs=="")
            {
                if (dsProduct.Tables.Count > 0)
                {
                    dsProduct.Tables[0].Rows.Clear();
                    dgParty.SetDataBinding(dsProduct, dsProduct.Tables[0].TableName, false);
                }
            }
            else
            {
                // The empty location-name string and any empty group strings are passed as they
                // are. Tables[0] of the result is bound below, so the service has to return at
                // least one table.
                dsProduct = objReports.wsGetFilterProduct(ProdIDs, AttribIDs, BrandIDs, CategoryIDs, LocationIDs,
                                                          LocationNames, MarketingIDs, SizeNames,
                                                          DescNames, CategGroupIDs, MktCompanyIDs, GenericIDs, ScheduleIDs, chkDiscontinue.Checked);

                dgParty.SetDataBinding(dsProduct, dsProduct.Tables[0].TableName, false);
                dgParty.Splits[0].DisplayColumns[0].Visible = false;
                dgParty.Columns["Selected"].ValueItems.Presentation = C1.Win.C1TrueDBGrid.PresentationEnum.CheckBox;
                dgParty.Splits[0].DisplayColumns["NameToDisplay"].AutoSize();
            }

            // Applies the form's saved grid column settings on both paths.
            UIGeneral.SetColumns(dgParty, this.Name);
        }

        /// <summary>
        /// Drops the product result so a cancelled dialog hands back no product filter. The table
        /// itself is kept; only its rows are removed and the change committed.
        /// </summary>
        public override void BaseCancel()
        {
            strFilterProduct = null;
            if (dsProduct.Tables.Count > 0)
            {
                dsProduct.Tables[0].Rows.Clear();
                dsProduct.AcceptChanges();
            }            
        }

        /// <summary>
        /// Builds the output strings first, because setFilterString can replace dsProduct through
        /// RefreshList and dsLocation through SetLocationString. Only then are the final datasets
        /// stored globally for SetFormLoad. The discontinued flag travels on the product dataset as
        /// "True" or "False".
        /// </summary>
        public override void BaseClosed()
        {            
            setFilterString();
            SystemClass.General.gbldsFilterProduct = dsProduct;
            SystemClass.General.gbldsFilterLocation = dsLocation;            
            SystemClass.General.gbldsFilterProduct.ExtendedProperties["Disc"] = chkDiscontinue.Checked.ToString();

        }

        /// <summary>
        /// Disposes the designer container only when disposing, but disposes the service proxies
        /// and datasets in both cases. After BaseClosed, dsProduct and dsLocation are the same
        /// objects the globals refer to.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }            
            objwsProduct.Dispose();
            objGenreal.Dispose();
            objReports.Dispose();
            objVendor.Dispose();
            dsLocation.Dispose();
            dsFilterAttribute.Dispose();
            dsProduct.Dispose();
            dsFilterLoc.Dispose();           
            base.Dispose(disposing);
        }
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFilterProduct));
            this.tvLocation = new BrironexControls.BrironexTreeView(this.components);
            this.chkDiscontinue = new BrironexControls.BrironexCheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.dsParty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgParty)).BeginInit();
            this.SuspendLayout();
            // 
            // dgParty
            // 
            this.dgParty.AllowAddNew = false;
            this.dgParty.AllowDelete = false;
            this.dgParty.AllowFilter = true;
            this.dgParty.AllowSort = true;
            this.dgParty.PreviewInfo.Location = new System.Drawing.Point(0, 0);
            this.dgParty.PreviewInfo.Size = new System.Drawing.Size(0, 0);
            this.dgParty.PreviewInfo.ZoomFactor = 75D;
            this.dgParty.PrintInfo.PageSettings = ((System.Drawing.Printing.PageSettings)(resources.GetObject("dgParty.PrintInfo.PageSettings")));
            this.dgParty.TabAction = C1.Win.C1TrueDBGrid.TabActionEnum.ControlNavigation;
            // 
            // tvParty
            // 
            this.tvParty.LineColor = System.Drawing.Color.Black;
            this.tvParty.Location = new System.Drawing.Point(1, 0);
            System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode("Category Group");
            System.Windows.Forms.TreeNode treeNode9 = new System.Windows.Forms.TreeNode("Category");
            System.Windows.Forms.TreeNode treeNode10 = new System.Windows.Forms.TreeNode("Marketing Co.");
            System.Windows.Forms.TreeNode treeNode11 = new System.Windows.Forms.TreeNode("Marketing");
            System.Windows.Forms.TreeNode treeNode12 = new System.Windows.Forms.TreeNode("Brand");
            System.Windows.Forms.TreeNode treeNode13 = new System.Windows.Forms.TreeNode("Attribute");
            System.Windows.Forms.TreeNode treeNode14 = new System.Windows.Forms.TreeNode("Product");
            System.Windows.Forms.TreeNode treeNode15 = new System.Windows.Forms.TreeNode("Size/Strength");
            System.Windows.Forms.TreeNode treeNode16 = new System.Windows.Forms.TreeNode("Description");
            System.Windows.Forms.TreeNode treeNode18 = new System.Windows.Forms.TreeNode("Generic");
            System.Windows.Forms.TreeNode treeNode19 = new System.Windows.Forms.TreeNode("Schedule");
            treeNode8.Name = "ndCategoryGroup";
            treeNode8.Text = "Category Group";
            treeNode9.Name = "ndCategory";
            treeNode9.Text = "Category";
            treeNode10.Name = "ndMarketingCo";
            treeNode10.Text = "Marketing Co.";
            treeNode11.Name = "ndMarketing";
            treeNode11.Text = "Marketing";
            treeNode12.Name = "ndBrand";
            treeNode12.Text = "Brand";
            treeNode13.Name = "ndAttribute";
            treeNode13.Text = "Attribute";
            treeNode14.Name = "ndProduct";
            treeNode14.Text = "Product";
            treeNode15.Name = "ndSize";
            treeNode15.Text = "Size/Strength";
            treeNode16.Name = "ndDescription";
            treeNode16.Text = "Description";
            treeNode18.Name = "ndGeneric";
            treeNode18.Text = "Generic";
            treeNode19.Name = "ndSchedule";
            treeNode19.Text = "Schedule";
            this.tvParty.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode8,
            treeNode9,
            treeNode10,
            treeNode11,
            treeNode12,
            treeNode13,
            treeNode14,
            treeNode15,
            treeNode16,
            treeNode18,
            treeNode19});
            this.tvParty.Size = new System.Drawing.Size(286, 300);
            this.tvParty.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvParty_NodeMouseClick);
            // 
            // tvLocation
            // 
            this.tvLocation.CheckBoxes = true;
            this.tvLocation.Location = new System.Drawing.Point(1, 305);
            this.tvLocation.Name = "tvLocation";
            System.Windows.Forms.TreeNode treeNode17 = new System.Windows.Forms.TreeNode("Location");
            treeNode17.Name = "ndLocation";
            treeNode17.Text = "Location";
            this.tvLocation.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode17});
            this.tvLocation.Size = new System.Drawing.Size(286, 125);
            this.tvLocation.TabIndex = 1;
            this.tvLocation.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tvLocation_AfterCheck);            
            this.tvLocation.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvLocation_NodeMouseClick);
            // 
            // chkDiscontinue
            // 
            this.chkDiscontinue.AutoSize = true;            
            this.chkDiscontinue.Location = new System.Drawing.Point(73, 441);
            this.chkDiscontinue.Name = "chkDiscontinue";
            this.chkDiscontinue.Size = new System.Drawing.Size(140, 17);
            this.chkDiscontinue.TabIndex = 9;
            this.chkDiscontinue.Text = "Show Discontinued Products";
            this.chkDiscontinue.UseVisualStyleBackColor = true;
            // 
            // frmFilterProduct
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(765, 465);
            this.Controls.Add(this.chkDiscontinue);
            this.Controls.Add(this.tvLocation);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.Name = "frmFilterProduct";
            this.Text = "Product Filter";
            this.Controls.SetChildIndex(this.tvLocation, 0);
            this.Controls.SetChildIndex(this.tvParty, 0);
            this.Controls.SetChildIndex(this.dgParty, 0);
            this.Controls.SetChildIndex(this.chkDiscontinue, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dsParty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgParty)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
