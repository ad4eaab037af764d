/*
 * Lets the user narrow an employee list by ticking values under five fixed tree categories
 * (Region, Area, Station, Locality, Department), and hands the chosen employees back. The first
 * click on a category's empty top node fetches its values from the general service. They are kept
 * as a table with a Selected column in dsEmployeeAttribute and shown as child nodes whose position
 * matches the table row. RefreshList turns the ticked children into comma-separated id lists,
 * writes the tick state back into those tables, and reloads dsEmployee into the grid from the
 * salary service. On close, the employee ids become strFilterEmployee and dsEmployee is returned
 * through dsEmpFilter, so a caller that passes both datasets in again gets the earlier grid and
 * ticks back.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using wsTrekkerWinServices;
using GeneralClass;
using SystemClass;

namespace BaseForms
{
    public partial class frmFilterEmployee : BaseForms.frmFilter
    {
        #region Decleration
        /// <summary>
        /// Supplies the lookup lists for the five categories in tvParty_NodeMouseClick.
        /// </summary>
        private wsGeneralService objGenreal = new wsGeneralService();
        /// <summary>
        /// Returns the employee list for the five id lists built in RefreshList.
        /// </summary>
        private wsSalaryReg objwsSalaryReg = new wsSalaryReg();
        /// <summary>
        /// Result for the caller, set by setFilterString on close; it stays empty when dsEmployee
        /// has no table or no PKEmpID column.
        /// </summary>
        public string strFilterEmployee;
        /// <summary>
        /// Employees shown in dgParty. Its first table is the one bound, cleared on cancel and read
        /// for PKEmpID on close. RefreshList replaces the whole object whenever it calls the salary
        /// service.
        /// </summary>
        public DataSet dsEmployee = new DataSet();        
        /// <summary>
        /// Passed in by the caller to restore an earlier list, and set to dsEmployee on close. When
        /// it is null at load, neither the grid nor the category children are filled from saved
        /// data.
        /// </summary>
        public DataSet dsEmpFilter;
        /// <summary>
        /// Holds one table per loaded category, named Region, Area, Station, Locality or
        /// Department, each with a Selected column. Row j of a table matches child node j of the
        /// same category. RefreshList writes the tick state back here, so the dataset can be passed
        /// in again to restore the ticks.
        /// </summary>
        public DataSet dsEmployeeAttribute= new DataSet();
        #endregion

        #region Constructor
        public frmFilterEmployee()
        {
            InitializeComponent();
        }
        #endregion

        #region Form Load
        /// <summary>
        /// With no saved employee data the method stops right after ChkUnChkNodes, so the grid and
        /// the category children are not restored, even if dsEmployeeAttribute already holds
        /// tables.
        /// </summary>
        public override void SetFormLoad()
        {
            this.Text = "Filter Employee";
            if (dsEmpFilter == null)
            {
                ChkUnChkNodes();
                return;
            }

            // This is the same object, not a copy, so later clears of dsEmployee also empty the
            // caller's dataset.
            dsEmployee = dsEmpFilter;
            if (dsEmployee.Tables.Count > 0)
            {
                // Column 0 is hidden and Selected is drawn as a check box, the same layout
                // RefreshList applies after a reload.
                this.dgParty.SetDataBinding(dsEmployee, dsEmployee.Tables[0].TableName, false);
                this.dgParty.Splits[0].DisplayColumns[0].Visible = false;
                this.dgParty.Columns["Selected"].ValueItems.Presentation = C1.Win.C1TrueDBGrid.PresentationEnum.CheckBox;
                this.dgParty.Splits[0].DisplayColumns["Employee"].AutoSize();
                this.dgParty.Splits[0].DisplayColumns["Selected"].AutoSize();
                UIGeneral.SetColumns(dgParty,this.Name);
            }
            
            // Each call adds children only when its table is present, so categories never loaded
            // stay empty and load on their first click.
            if(dsEmployeeAttribute!=null)
            {
                SetRegionNodes(dsEmployeeAttribute, "ndRegion");
                SetAreaNodes(dsEmployeeAttribute, "ndArea");
                SetStationNodes(dsEmployeeAttribute, "ndStation");
                SetLocalityNodes(dsEmployeeAttribute, "ndLocality");
                SetDepartmentNodes(dsEmployeeAttribute, "ndDepartment");
            }
        }
        #endregion

        #region Tree View Mouse Click
        /// <summary>
        /// Loads a category lazily. Only a click on a top node that has no children yet matches,
        /// because child nodes are added without a Name. An empty list leaves the node childless,
        /// so the next click fetches again. All five branches take the same steps, traced here on
        /// Region.
        /// </summary>
        private void tvParty_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            DataSet dsRegion;
            DataSet dsArea;
            DataSet dsStation;
            DataSet dsLocality;
            DataSet dsDepartment;
            if (e.Node.Name == "ndRegion" && tvParty.Nodes["ndRegion"].Nodes.Count == 0)
            {
                // Asks for the id and display columns of the category's master table. The first
                // returned table is renamed so SetRegionNodes and RefreshList can find it by name.
                dsRegion = objGenreal.wsGetList("tblRegion_Mas", "PKRegionID", "Region", false);
                dsRegion.Tables[0].TableName = "Region";
                // Selected keeps each value's tick state: RefreshList sets it, and SetRegionNodes
                // reads it into the child's check box.
                dsRegion.Tables["Region"].Columns.Add("Selected", typeof(System.Boolean));
                dsRegion.Tables["Region"].Columns["Selected"].DefaultValue = false;
                if (dsEmployeeAttribute != null)
                {
                    if (dsEmployeeAttribute.Tables.Contains("Region"))
                    {
                        // Any older table with the same name is dropped first, because
                        // DataTableCollection.Add throws on a duplicate name.
                        dsEmployeeAttribute.Tables.Remove("Region"); 
                    }
                    
                }
                // A copy is added because a DataTable can belong to only one DataSet.
                dsEmployeeAttribute.Tables.Add(dsRegion.Tables["Region"].Copy());
                // The node had no children, so the children are appended from index 0 and child j
                // matches row j of the table.
                SetRegionNodes(dsEmployeeAttribute, "ndRegion");
            }
            else if (e.Node.Name == "ndArea" && tvParty.Nodes["ndArea"].Nodes.Count == 0)
            {
                dsArea = objGenreal.wsGetList("tblArea_Mas", "PKAreaID", "Area", false);
                dsArea.Tables[0].TableName = "Area";
                dsArea.Tables["Area"].Columns.Add("Selected", typeof(System.Boolean));
                dsArea.Tables["Area"].Columns["Selected"].DefaultValue = false;
                if (dsEmployeeAttribute != null)
                {
                    if (dsEmployeeAttribute.Tables.Contains("Area"))
                    {
                        dsEmployeeAttribute.Tables.Remove("Area");
                    }
                    
                }
                dsEmployeeAttribute.Tables.Add(dsArea.Tables["Area"].Copy());
                SetAreaNodes(dsEmployeeAttribute, "ndArea");
            }
            else if (e.Node.Name == "ndStation" && tvParty.Nodes["ndStation"].Nodes.Count == 0)
            {
                dsStation = objGenreal.wsGetList("tblStation_Mas", "PKStationID", "Station", false);
                dsStation.Tables[0].TableName = "Station";
                dsStation.Tables["Station"].Columns.Add("Selected", typeof(System.Boolean));
                dsStation.Tables["Station"].Columns["Selected"].DefaultValue = false;
                if (dsEmployeeAttribute != null)
                {
                if (dsEmployeeAttribute.Tables.Contains("Station"))
                    {
                        dsEmployeeAttribute.Tables.Remove("Station");
                    }
                    
                }
                dsEmployeeAttribute.Tables.Add(dsStation.Tables["Station"].Copy());
                SetStationNodes(dsEmployeeAttribute, "ndStation");
            }
            else if (e.Node.Name == "ndLocality" && tvParty.Nodes["ndLocality"].Nodes.Count == 0)
            {
                dsLocality = objGenreal.wsGetList("tblLocality_Mas", "PKLocalityID", "Locality", false);
                dsLocality.Tables[0].TableName = "Locality";
                dsLocality.Tables["Locality"].Columns.Add("Selected", typeof(System.Boolean));
                dsLocality.Tables["Locality"].Columns["Selected"].DefaultValue = false;
                if (dsEmployeeAttribute != null)
                {
                    if (dsEmployeeAttribute.Tables.Contains("Locality"))
                    {
                        dsEmployeeAttribute.Tables.Remove("Locality");
                    }
                    
                }
                dsEmployeeAttribute.Tables.Add(dsLocality.Tables["Locality"].Copy());
                SetLocalityNodes(dsEmployeeAttribute, "ndLocality");
            }
            else if (e.Node.Name == "ndDepartment" && tvParty.Nodes["ndDepartment"].Nodes.Count == 0)
            {
                dsDepartment = objGenreal.wsGetList("tblDept_Mas", "PKDeptID", "Department", false);
                dsDepartment.Tables[0].TableName = "Department";
                dsDepartment.Tables["Department"].Columns.Add("Selected", typeof(System.Boolean));
                dsDepartment.Tables["Department"].Columns["Selected"].DefaultValue = false;
                if (dsEmployeeAttribute != null)
                {
                    if (dsEmployeeAttribute.Tables.Contains("Department"))
                    {
                        dsEmployeeAttribute.Tables.Remove("Department");
                    }
                    
                }
                dsEmployeeAttribute.Tables.Add(dsDepartment.Tables["Department"].Copy());
                SetDepartmentNodes(dsEmployeeAttribute, "ndDepartment");
            }
        }
        #endregion

        #region BaseClosed
        /// <summary>
        /// The filter string is built before dsEmpFilter is set. setFilterString may first reload
        /// dsEmployee, so the caller receives the same list the string came from.
        /// </summary>
        public override void BaseClosed()
        {
            setFilterString();
            dsEmpFilter = dsEmployee;
        }

        /// <summary>
        /// On cancel the employee rows are cleared, so BaseClosed builds an empty result from them.
        /// </summary>
        public override void BaseCancel()
        {
            if (dsEmployee.Tables.Count > 0)
            {
                dsEmployee.Tables[0].Rows.Clear();
                dsEmployee.AcceptChanges();
            }
        }

        /// <summary>
        /// When nothing has been loaded yet, RefreshList(true) runs first. With nothing ticked it
        /// leaves dsEmployee without a table and the string stays empty; with ticks it fetches the
        /// matching employees.
        /// </summary>
        private void setFilterString()
        {
            if (dsEmployee.Tables.Count == 0)
            {
                RefreshList(true);
            }

            // Reset first, so a close with no employee table yields an empty string rather than an
            // older value.
            strFilterEmployee = "";
            if (dsEmployee.Tables.Count > 0 && dsEmployee.Tables.Count > 0 && dsEmployee.Tables[0].Columns.Contains("PKEmpID"))
            {
                strFilterEmployee = GetXMLFromFilter(this.dsEmployee, "PKEmpID");
            }
        }
        #endregion

        #region RefreshList
        /// <summary>
        /// Rebuilds the employee grid from the ticked tree values. With IsFromLeftClick true and
        /// nothing ticked it only empties the grid; any other call goes to the salary service, even
        /// with five empty lists.
        /// </summary>
        public override void RefreshList(bool IsFromLeftClick)
        {
            string strFilterRegion = "";
            string strFilterArea = "";
            string StrFilterStation ="";
            string strFilterLocality = "";
            string strFilterDepartment = "";
            string TableName = "";
            // The position of the top node decides the category, in designer order: 0 Region, 1
            // Area, 2 Station, 3 Locality, 4 Department.
            for (int i = 0; i < tvParty.Nodes.Count; i++)
            {
                // Errors are caught per category: a failure shows a message and the loop goes on
                // with the next top node, while ids gathered before the failure stay in their
                // list.
                try
                {
                    // Children count only when their top node is ticked too. Under an unticked top
                    // node, neither the filter lists nor the Selected flags are touched.
                    if (tvParty.Nodes[i].Checked && tvParty.Nodes[i].Nodes.Count > 0)
                    {
                        for (int j = 0; j < tvParty.Nodes[i].Nodes.Count; j++)
                        {
                            if (tvParty.Nodes[i].Nodes[j].Checked)
                            {
                                if (i == 0)
                                {
                                    TableName = "Region";
                                    if (dsEmployeeAttribute.Tables.Contains(TableName))
                                    {
                                        // Rows[j] relies on child j having been built from row j.
                                        // If the table has fewer rows than the node has children,
                                        // the index throws and the catch below reports it.
                                        dsEmployeeAttribute.Tables[TableName].Rows[j]["Selected"] = true;
                                    }
                                    // Each id is appended with a leading comma and any single
                                    // quotes doubled. For example, tags 3 and 7 give ",3,7", which
                                    // is trimmed to "3,7" after the loop.
                                    strFilterRegion = strFilterRegion + "," + tvParty.Nodes[i].Nodes[j].Tag.ToString().Replace("'", "''");
                                }
                                else if (i == 1)
                                {
                                    TableName = "Area";
                                    if (dsEmployeeAttribute.Tables.Contains(TableName))
                                    {
                                        dsEmployeeAttribute.Tables[TableName].Rows[j]["Selected"] = true;
                                    }
                                    strFilterArea = strFilterArea + "," + tvParty.Nodes[i].Nodes[j].Tag.ToString().Replace("'", "''");
                                }
                                else if (i == 2)
                                {
                                    TableName = "Station";
                                    if (dsEmployeeAttribute.Tables.Contains(TableName))
                                    {
                                        dsEmployeeAttribute.Tables[TableName].Rows[j]["Selected"] = true;
                                    }
                                    // Station ids are also wrapped in single quotes, so tags A and
                                    // B give ",'A','B'" and then "'A','B'". Department ids are
                                    // built the same way; the other three categories are not
                                    // quoted.
                                    StrFilterStation = StrFilterStation + ",'" + tvParty.Nodes[i].Nodes[j].Tag.ToString().Replace("'", "''") + "'";
                                }
                                else if (i == 3)
                                {
                                    TableName = "Locality";
                                    if (dsEmployeeAttribute.Tables.Contains(TableName))
                                    {
                                        dsEmployeeAttribute.Tables[TableName].Rows[j]["Selected"] = true;
                                    }
                                    strFilterLocality = strFilterLocality + "," + tvParty.Nodes[i].Nodes[j].Tag.ToString().Replace("'", "''");
                                }
                                else if (i == 4)
                                {
                                    TableName = "Department";
                                    if (dsEmployeeAttribute.Tables.Contains(TableName))
                                    {
                                        dsEmployeeAttribute.Tables[TableName].Rows[j]["Selected"] = true;
                                    }
                                    strFilterDepartment = strFilterDepartment + ",'" + tvParty.Nodes[i].Nodes[j].Tag.ToString().Replace("'", "''") + "'";
                                }
                            }
                            else
                            {
                                // Unticked children clear their Selected flag, so the saved
                                // attribute tables keep matching the tree.
                                if (i == 0)
                                {
                                    TableName = "Region";
                                    if (dsEmployeeAttribute.Tables.Contains(TableName))
                                    {
                                        dsEmployeeAttribute.Tables[TableName].Rows[j]["Selected"] = false;
                                    }
                                }
                                else if (i == 1)
                                {
                                    TableName = "Area";
                                    if (dsEmployeeAttribute.Tables.Contains(TableName))
                                    {
                                        dsEmployeeAttribute.Tables[TableName].Rows[j]["Selected"] = false;
                                    }
                                }
                                else if (i == 2)
                                {
                                    TableName = "Station";
                                    if (dsEmployeeAttribute.Tables.Contains(TableName))
                                    {
                                        dsEmployeeAttribute.Tables[TableName].Rows[j]["Selected"] = false;
                                    }
                                }
                                else if (i == 3)
                                {
                                    TableName = "Locality";
                                    if (dsEmployeeAttribute.Tables.Contains(TableName))
                                    {
                                        dsEmployeeAttribute.Tables[TableName].Rows[j]["Selected"] = false;
                                    }
                                }
                                else if (i == 4)
                                {
                                    TableName = "Department";
                                    if (dsEmployeeAttribute.Tables.Contains(TableName))
                                    {
                                        dsEmployeeAttribute.Tables[TableName].Rows[j]["Selected"] = false;
                                    }
                                }
                            }
                        }
                    }
                }
                catch
                {
                    // TableName names the last category reached. If the failure comes before any
                    // child of this node is examined, it is still empty or holds the previous
                    // category.
                    MessageClass.Show("ToRefreshPrlst", TableName,"");
                }
            }

            // Every non-empty list starts with the comma added before its first id, and that comma
            // is removed here.
            if (strFilterRegion.Length > 0 && strFilterRegion.Substring(0, 1).ToString() == ",") { strFilterRegion = strFilterRegion.Remove(0, 1); }
            if (strFilterArea.Length > 0 && strFilterArea.Substring(0, 1).ToString() == ",") { strFilterArea = strFilterArea.Remove(0, 1); }
            if (StrFilterStation.Length > 0 && StrFilterStation.Substring(0, 1).ToString() == ",") { StrFilterStation = StrFilterStation.Remove(0, 1); }
            if (strFilterLocality.Length > 0 && strFilterLocality.Substring(0, 1).ToString() == ",") { strFilterLocality = strFilterLocality.Remove(0, 1); }
            if (strFilterDepartment.Length > 0 && strFilterDepartment.Substring(0, 1).ToString() == ",") { strFilterDepartment = strFilterDepartment.Remove(0, 1); }
            // A left-click refresh with nothing ticked makes no service call and empties the grid
            // instead. If no employee table exists yet, nothing happens at all.
            if (IsFromLeftClick == true && strFilterRegion == "" && strFilterArea == "" && StrFilterStation == "" && strFilterLocality == "" && strFilterDepartment == "")
            {
                if (dsEmployee.Tables.Count > 0) 
                {
                    // This clears rows in a dataset that may still be the same object as the
                    // caller's dsEmpFilter.
                    dsEmployee.Tables[0].Rows.Clear();
                    this.dgParty.SetDataBinding(dsEmployee, dsEmployee.Tables[0].TableName, false);
                }
            }
            else
            {
                // dsEmployee becomes the service result, replacing the object it may have shared
                // with dsEmpFilter. Its first table is then rebound with the same layout as at
                // load.
                dsEmployee = objwsSalaryReg.wsGetFilterEmployee( strFilterRegion,strFilterArea,StrFilterStation,strFilterLocality,strFilterDepartment);
                this.dgParty.SetDataBinding(dsEmployee, dsEmployee.Tables[0].TableName, false);
                this.dgParty.Splits[0].DisplayColumns[0].Visible = false;
                this.dgParty.Columns["Selected"].ValueItems.Presentation = C1.Win.C1TrueDBGrid.PresentationEnum.CheckBox;
                this.dgParty.Splits[0].DisplayColumns["Employee"].AutoSize();
            }
            // Runs after both branches, so the grid's saved column settings are applied after
            // every refresh.
            UIGeneral.SetColumns(dgParty, this.Name);
        }
        #endregion

        #region SetNodes
        /// <summary>
        /// Appends one child per row of the Region table under the first top node, chosen by
        /// position and not by NodeName. The text comes from the Region column, the Tag from
        /// PKRegionID and the tick from Selected. Child j matches row j only when the top node
        /// started empty, as it does at load and on a first click.
        /// </summary>
        public void SetRegionNodes(DataSet dsRegion, string NodeName)
        {
            if (dsRegion.Tables.Contains("Region")) {
                for (int i = 0; i < dsRegion.Tables["Region"].Rows.Count; i++)
                {
                    this.tvParty.Nodes[0].Nodes.Add(dsRegion.Tables["Region"].Rows[i]["Region"].ToString());
                    this.tvParty.Nodes[0].Nodes[i].Tag = dsRegion.Tables["Region"].Rows[i]["PKRegionID"].ToString();
                    this.tvParty.Nodes[0].Nodes[i].Checked = GeneralClass.BrironexConvert.ToBoolean(dsRegion.Tables["Region"].Rows[i]["Selected"]);
                }
                // Expanding shows the loaded values at once.
                this.tvParty.Nodes[0].Expand();
            }
        }

        /// <summary>
        /// Same steps as SetRegionNodes, for the Area table under the second top node, with
        /// PKAreaID as the Tag.
        /// </summary>
        public void SetAreaNodes(DataSet dsArea, string NodeName)
        {
            if (dsArea.Tables.Contains("Area"))
            {
                for (int i = 0; i < dsArea.Tables["Area"].Rows.Count; i++)
                {
                    this.tvParty.Nodes[1].Nodes.Add(dsArea.Tables["Area"].Rows[i]["Area"].ToString());
                    this.tvParty.Nodes[1].Nodes[i].Tag = dsArea.Tables["Area"].Rows[i]["PKAreaID"].ToString();
                    this.tvParty.Nodes[1].Nodes[i].Checked = GeneralClass.BrironexConvert.ToBoolean(dsArea.Tables["Area"].Rows[i]["Selected"]);
                }
                this.tvParty.Nodes[1].Expand();
            }
        }

        /// <summary>
        /// Same steps for the Station table under the third top node. The Tag holds PKStationID,
        /// which RefreshList later quotes.
        /// </summary>
        public void SetStationNodes(DataSet dsStation,string NodeName)
        {
            if (dsStation.Tables.Contains("Station"))
            {
                for (int i = 0; i < dsStation.Tables["Station"].Rows.Count; i++)
                {
                    this.tvParty.Nodes[2].Nodes.Add(dsStation.Tables["Station"].Rows[i]["Station"].ToString());
                    this.tvParty.Nodes[2].Nodes[i].Tag = dsStation.Tables["Station"].Rows[i]["PKStationID"].ToString();
                    this.tvParty.Nodes[2].Nodes[i].Checked = GeneralClass.BrironexConvert.ToBoolean(dsStation.Tables["Station"].Rows[i]["Selected"]);
                }
                this.tvParty.Nodes[2].Expand();
            }
        }
        /// <summary>
        /// Same steps for the Locality table under the fourth top node, with PKLocalityID as the
        /// Tag.
        /// </summary>
        public void SetLocalityNodes(DataSet dsLocality, string NodeName)
        {
            if (dsLocality.Tables.Contains("Locality"))
            {
                for (int i = 0; i < dsLocality.Tables["Locality"].Rows.Count; i++)
                {
                    this.tvParty.Nodes[3].Nodes.Add(dsLocality.Tables["Locality"].Rows[i]["Locality"].ToString());
                    this.tvParty.Nodes[3].Nodes[i].Tag = dsLocality.Tables["Locality"].Rows[i]["PKLocalityID"].ToString();
                    this.tvParty.Nodes[3].Nodes[i].Checked = GeneralClass.BrironexConvert.ToBoolean(dsLocality.Tables["Locality"].Rows[i]["Selected"]);
                }
                this.tvParty.Nodes[3].Expand();
            }
        }


        /// <summary>
        /// Same steps for the Department table under the fifth top node. Here the id column is
        /// PKDeptID, and RefreshList quotes these ids.
        /// </summary>
        public void SetDepartmentNodes(DataSet dsDepartment, string NodeName)
        {
            if (dsDepartment.Tables.Contains("Department")) {
                for (int i = 0; i < dsDepartment.Tables["Department"].Rows.Count; i++)
                {
                    this.tvParty.Nodes[4].Nodes.Add(dsDepartment.Tables["Department"].Rows[i]["Department"].ToString());
                    this.tvParty.Nodes[4].Nodes[i].Tag = dsDepartment.Tables["Department"].Rows[i]["PKDeptID"].ToString();
                    this.tvParty.Nodes[4].Nodes[i].Checked = GeneralClass.BrironexConvert.ToBoolean(dsDepartment.Tables["Department"].Rows[i]["Selected"]);
                }
                this.tvParty.Nodes[4].Expand();
            }
        }
        #endregion
    }
}
