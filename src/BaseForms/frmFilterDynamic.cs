/*
 * Builds a filter tree whose root nodes come from rows of a caller-supplied parent DataSet, and
 * whose child nodes are filled on demand from a child DataSet. The caller assigns dsParent and
 * dsChild, then calls SetParentNode so that each parent row becomes a root node keyed by
 * FilterNodeId. A click on any node fills every root that still has no children. RefreshList
 * gathers each root's checked child tags, looks up a procedure name through the first parent row's
 * FKFilterId, and binds the returned dsParty to the grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GeneralClass;
using wsTrekkerWinServices;

namespace BaseForms
{
    public class frmFilterDynamic : frmFilter
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Read by the Load handler, the click handler and RefreshList, so it must hold at least
        /// one table with one row before the form loads.
        /// </summary>
        public DataSet dsParent = new DataSet();
        /// <summary>
        /// Its first table supplies the child nodes, and its rows receive the Selected flags in
        /// RefreshList.
        /// </summary>
        public DataSet dsChild = new DataSet();

        public frmFilterDynamic()
        {
            InitializeComponent();
        }

        private void frmFilterDynamic_Load(object sender, EventArgs e)
        {
            // The title comes from the first parent row's FilterSet, so an empty dsParent makes
            // loading throw.
            this.Text = GeneralClass.BrironexConvert.ToString(dsParent.Tables[0].Rows[0]["FilterSet"]) + " Filter";
        }

        /// <summary>
        /// The parameter hides the dsParent field, so the nodes are built from the argument while
        /// the click handler reads the field; both should hold the same rows.
        /// </summary>
        public void SetParentNode(DataSet dsParent)
        {
            if (dsParent.Tables.Count > 0)
            {
                for (int i = 0; i < dsParent.Tables[0].Rows.Count; i++)
                {
                    // The key is FilterNodeId, which the click handler uses to find each root
                    // again; the text is FilterSet.
                    tvParty.Nodes.Add(GeneralClass.BrironexConvert.ToString(dsParent.Tables[0].Rows[i]["FilterNodeId"]), GeneralClass.BrironexConvert.ToString(dsParent.Tables[0].Rows[i]["FilterSet"].ToString()));
                }
            }
            // The handler is attached on every call, so calling this method twice makes each click
            // run the handler twice.
            tvParty.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvParty_NodeMouseClick);
        }

        private void tvParty_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Every parent row is visited whatever node was clicked. The empty-children test keeps
            // already-filled roots from being loaded again.
            foreach (DataRow DR in dsParent.Tables[0].Rows)
            {
                if (tvParty.Nodes[GeneralClass.BrironexConvert.ToString(DR["FilterNodeId"])].Nodes.Count == 0)
                {
                    SetNodes(dsChild.Tables[0], GeneralClass.BrironexConvert.ToString(DR["FilterNodeId"]));
                }
            }
        }

        public override void RefreshList(bool IsFromLeftClick)
        {
            base.RefreshList(IsFromLeftClick);

            DataSet dsChildFilter;
            // Both arrays have one slot per root, so index i pairs a root's text with its
            // selection string when they are passed to the service.
            int n = tvParty.Nodes.Count;
            string[] filterSelected = new string[n];
            string[] filterNodes = new string[n];

            for (int i = 0; i < tvParty.Nodes.Count; i++)
            {
                if (tvParty.Nodes[i].Checked && tvParty.Nodes[i].Nodes.Count > 0)
                {
                    for (int j = 0; j < tvParty.Nodes[i].Nodes.Count; j++)
                    {
                        if (tvParty.Nodes[i].Nodes[j].Checked)
                        {
                            // Checked children tagged 5 and 9 build ",5,9", which the next loop
                            // trims to "5,9"; a null Tag adds an empty item.
                            filterSelected[i] = filterSelected[i] + "," + tvParty.Nodes[i].Nodes[j].Tag?.ToString();
                            // The flag is set on row j of the first child table, matched by the
                            // child's position under its root.
                            dsChild.Tables[0].Rows[j]["Selected"] = true;
                        }
                    }
                }
            }
            for (int i = 0; i < tvParty.Nodes.Count; i++)
            {
                // Roots that are unchecked or have no checked children stay null here and become
                // "", so the service gets one entry for every root.
                if (filterSelected[i] != null && filterSelected[i].Length > 0)
                {
                    if (filterSelected[i].Substring(0, 1).ToString() == ",")
                    {
                        filterSelected[i] = filterSelected[i].Remove(0, 1);
                    }
                }
                else
                {
                    filterSelected[i] = "";
                }
                filterNodes[i] = tvParty.Nodes[i].Text;
            }
            if (filterNodes.Length > 0)
            {
                wsDynamic ws = new wsDynamic();
                // The master filter is looked up from the first parent row only; its SPFilterName
                // names the procedure that wsGetChildFilter runs.
                dsChildFilter = ws.wsQueryGetMasterFilter(BrironexConvert.ToString(dsParent.Tables[0].Rows[0]["FKFilterId"]));
                if (dsChildFilter.Tables.Count > 0 && dsChildFilter.Tables[0].Rows.Count > 0)
                {
                    // When the master lookup returns no rows, dsParty keeps whatever value it held
                    // before.
                    dsParty = ws.wsGetChildFilter(BrironexConvert.ToString(dsChildFilter.Tables[0].Rows[0]["SPFilterName"]), filterNodes, filterSelected);
                }
            }

            if (dsParty.Tables.Count > 0)
            {
                this.dgParty.SetDataBinding(dsParty, dsParty.Tables[0].TableName, false);
                // The first grid column is hidden and Selected is drawn as a checkbox, before
                // UIGeneral.SetColumns applies the layout for this form's name.
                this.dgParty.Splits[0].DisplayColumns[0].Visible = false;
                this.dgParty.Columns["Selected"].ValueItems.Presentation = C1.Win.C1TrueDBGrid.PresentationEnum.CheckBox;
                this.dgParty.Splits[0].DisplayColumns["Selected"].AutoSize();
                UIGeneral.SetColumns(dgParty, this.Name);
            }
        }

        public override void BaseClosed()
        {
            SetFilterstring();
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
            this.SuspendLayout();
            // 
            // frmDynamicFilter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "frmDynamicFilter";
            this.Load += new System.EventHandler(this.frmFilterDynamic_Load);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
