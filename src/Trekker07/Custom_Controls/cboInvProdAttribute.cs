/*
 * Combo box listing inventory product attribute records from the wsInvProdAttr service. SetWS
 * creates the service and passes it to the base as objwsBase. It points dtList at the
 * InvProdAttr_Mas table and displays the service's UniqueColumn with PKID as the value. It also
 * sets the form tag, the master form name and a 300-wide drop-down.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BaseForms;
using GeneralClass;

namespace Trekker07.Custom_Controls
{
    public class cboInvProdAttribute : BrironexComboBox
    {
        private wsTrekkerWinServices.wsInvProdAttr objwsInvProdAttr;
        private IContainer components;

        public cboInvProdAttribute()
        {
            InitializeComponent();
        }

        public cboInvProdAttribute(int x, int y, int width, int height, string Name, int TabIndex, Boolean TabStop)
        {
            // The container is created before SetProperties applies layout and tab settings.
            InitializeComponent();
            SetProperties(x, y, width, height, Name, TabIndex, TabStop);
        }

        public override void SetWS()
        {

            FormTag = 124;
            objwsInvProdAttr = new wsTrekkerWinServices.wsInvProdAttr();
            // The base combo and this class share the one service instance created above.
            objwsBase = objwsInvProdAttr;
            dtList = objwsInvProdAttr.dsInvProdAttrList.InvProdAttr_Mas;
            UniqueColumn = objwsInvProdAttr.UniqueColumn;
            DisplayMem = UniqueColumn;
            ValueMem = "PKID";
            FormInfo = "Trekker07.Inventory.InvProdAttr";
            // Widens the open list to 300 independently of the control's width.
            DropDownWidth = 300;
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
            this.Name = "cboInvProdAttribute";
        }
    }
}
