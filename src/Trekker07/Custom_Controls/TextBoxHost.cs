/*
 * Declares two controls. TextBoxHost is a thin subclass of BrironexTextBoxHost; its second
 * constructor passes a name, a label and two widths to SetProperties. txtAutoComplete is a combo
 * box that can fill itself from a web service. Before SetDropDown(Prefix, RecordCount) is called,
 * callers set its public fields (DisplayField, ValueField, TableName, FilterExp, OrderByExp,
 * IDValue). Those fields are joined into one backtick-separated string and sent with the prefix.
 * The first table of the returned DataSet is then bound: column 0 is shown and column 1 is the
 * value.
 */
using GeneralClass;
using BrironexControls;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Trekker07.Custom_Controls
{
    public class TextBoxHost : BrironexTextBoxHost
    {
        private System.ComponentModel.IContainer components;

        #region Constructor
        public TextBoxHost()
        {
            InitializeComponent();
        }

        public TextBoxHost(string Name, string Label, int LabelWidth, int ControlWidth)
        {
            InitializeComponent();
            // Passes the fixed values true and 0 for the last two arguments of SetProperties.
            this.SetProperties(Name, Label, LabelWidth, ControlWidth, true, 0);
        }
        #endregion

        #region Paint Events
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }
        #endregion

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
            components = new System.ComponentModel.Container();
        }
    }

    public class txtAutoComplete : BaseForms.BrironexComboBox
    {
        #region Instances
        /// <summary>
        /// A service client is created in each constructor, so every combo has its own.
        /// </summary>
        wsTrekkerWinServices.wsGlobalServices objwsGlobal;
        public string DisplayField;
        public string ValueField;
        public string TableName;
        public string FilterColName;
        public string FilterExp;
        public string OrderByExp;
        public string IDValue;
        public string IDText;
        private System.ComponentModel.IContainer components;
        #endregion

        #region Constructor
        public txtAutoComplete()
        {
            InitializeComponent();
            objwsGlobal = new wsTrekkerWinServices.wsGlobalServices();
        }

        public txtAutoComplete(IContainer container)
        {
            // The combo is added to the container before InitializeComponent, so the container
            // disposes it with the rest.
            container.Add(this);
            InitializeComponent();
            objwsGlobal = new wsTrekkerWinServices.wsGlobalServices();
        }
        #endregion

        #region Methods
        public void SetDropDown(string DataTextField, string DataValueField, string DataTableName)
        {
            // This overload does not call the web service. UIGeneral.FillCombo receives the table
            // first, then the value field, then the text field.
            BaseForms.UIGeneral.FillCombo(this, DataTableName, DataValueField, DataTextField);
        }
        public override void SetDropDown(string Prefix, int RecordCount)
        {

            FilterColName = "";
            // A blank IDValue becomes "0", so the "@ID" placeholder in FilterExp is never left
            // empty.
            if (IDValue.Trim() == "")
                IDValue = "0";
            // Example: DisplayField "Name", ValueField "Id", TableName "Item", FilterExp
            // "GroupId=@ID", OrderByExp "Name" and IDValue "7" give "Name`Id`Item`GroupId=7`Name".
            // Every "@ID" in FilterExp is replaced.
            string ParameterXML = (DisplayField + "`" + ValueField + "`" + TableName + "`" + FilterExp.Replace("@ID", IDValue) + "`" + OrderByExp);
            DataSet oDataset = objwsGlobal.wsGetAutoCompleteData(Prefix, 50, ParameterXML);

            // The returned table must have at least two columns: column 0 becomes the display
            // column and column 1 the value column.
            this.DataSource = oDataset.Tables[0];
            this.DisplayMember = oDataset.Tables[0].Columns[0].ColumnName;
            this.ValueMember = oDataset.Tables[0].Columns[1].ColumnName;


            // If both columns have the same name, hiding the value column would also hide the
            // shown one.
            if (DisplayMember != ValueMember)
            {
                // Hides the value column and removes the divider line next to the display column,
                // so only the text shows.
                this.Splits[0].DisplayColumns[ValueMember].Visible = false;
                this.Splits[0].DisplayColumns[DisplayMember].ColumnDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            }
            this.Splits[0].DisplayColumns[DisplayMember].AutoSize();
            //If your first value is the equivalent of a blank selection, you want to set the index to -1 so that nothing is typed over.
            this.SelectedIndex = -1;
            this.SelectedValueIsInt = false;

        }
        #endregion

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
            components = new System.ComponentModel.Container();
        }
    }
}
