/*
 * Drop-down for picking employees, built on BrironexDropDown. SetddProperties wires a wsEmployee
 * instance, its employee table and the name and unique-key columns into the base class. SetData
 * then asks that same instance for a list, passing a running record count.
 */
#pragma warning disable
using BaseForms;
using C1.Win.C1TrueDBGrid;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using wsTrekkerWinServices;

namespace Trekker07.Custom_Controls
{
    public class ddEmployee : BrironexDropDown
    {
        public BrironexDataControls.DataSets.dsEmployeeMas dsEmployeeList;
        private IContainer components = null;

        private wsEmployee objEmp = new wsEmployee();
        /// <summary>
        /// Forwarded unchanged to wsEmployeeGetList on every SetData call.
        /// </summary>
        public bool IsServiced = false;

        // Initializes a new instance of the <see cref="ddEmployee" /> class.
        public ddEmployee()
        {
            this.InitializeComponent();
            //---assign name in code [otherwise it will get null name ]
            this.Name = "ddEmployee";
            this.Size = new Size(124, 118);
        }

        // Sets the dd properties.
        public override void SetddProperties()
        {
            Tag = 164;
            FormInfo = "Trekker07.Payroll.EmployeeMaster";
            // A fresh instance replaces the field, so dtList and SetData must both use this one
            // object.
            objEmp = new wsEmployee();
            this.objwsBase = objEmp;   //---need to assign base class variable in order to use 
                                        //---or else an exception will be thrown in base class for  inside code
            this.dtList = objEmp.dsEmployeesList.Employee_Mas;
            // Moves EmpName to the second column position.
            dtList.Columns["EmpName"].SetOrdinal(1);
            this.UniqueColumn = ((wsMaster)objEmp).UniqueColumn;
            this.DisplayMem = "EmpName";
            // Rows show the name but select by the service's unique key column.
            this.ValueMem = this.UniqueColumn;
            this.LimitToList = false;
            this.FillOnKeyPress = false;
        }


        public override void SetData()
        {
            // With Count 50, a reset gives RecordCount 50; a later call without a reset raises it
            // to 100.
            if (this.ResetRecordCount)
            {
                this.RecordCount = this.Count;
            }
            else
            {
                this.RecordCount += this.Count;
            }
            // Prefix and the accumulated RecordCount go to the service together with IsServiced.
            objEmp.wsEmployeeGetList(IsServiced, this.Prefix, this.RecordCount);
        }

        // Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        
        // Required method for Designer support - do not modify
        // the contents of this method with the code editor.
        private void InitializeComponent()
        {
            Style style1 = new Style();
            Style style2 = new Style();
            Style style3 = new Style();
            Style style4 = new Style();
            Style style5 = new Style();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ddEmployee));
            Style style6 = new Style();
            Style style7 = new Style();
            Style style8 = new Style();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // CaptionStyle
            // 
            this.CaptionStyle = style1;
            // 
            // EvenRowStyle
            // 
            this.EvenRowStyle = style2;
            // 
            // FooterStyle
            // 
            this.FooterStyle = style3;
            // 
            // HeadingStyle
            // 
            this.HeadingStyle = style4;
            // 
            // HighLightRowStyle
            // 
            this.HighLightRowStyle = style5;
            // 
            // Images
            // 
            this.Images.Add(((System.Drawing.Image)(resources.GetObject("$this.Images"))));
            // 
            // OddRowStyle
            // 
            this.OddRowStyle = style6;
            // 
            // RecordSelectorStyle
            // 
            this.RecordSelectorStyle = style7;
            // 
            // RowDivider
            // 
            this.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.RowDivider.Style = C1.Win.C1TrueDBGrid.LineStyleEnum.Single;
            // 
            // Style
            // 
            this.Style = style8;
            // 
            // PropBag
            // 
            this.PropBag = resources.GetString("$this.PropBag");
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion


    }
}
