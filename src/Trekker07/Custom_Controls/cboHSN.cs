/*
 * Combo box listing HSN master records from the wsHsn web service. SetWS creates the service and
 * shares it with the base as objwsBase. It binds dtList to the service's HSN_Mas table, shows its
 * UniqueColumn and takes PKID as the value. Finally it sets a fixed drop-down width.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BaseForms;
using GeneralClass;

namespace Trekker07.Custom_Controls
{
    public class cboHSN : BrironexComboBox
    {
        private wsTrekkerWinServices.wsHsn objwsHSN;
        private IContainer components;

        public cboHSN()
        {
            InitializeComponent();
        }

        public cboHSN(int x, int y, int width, int height, string Name, int TabIndex, Boolean TabStop)
        {
            // Creates the container before applying position, size, name and tab settings.
            InitializeComponent();
            SetProperties(x, y, width, height, Name, TabIndex, TabStop);
        }

        public override void SetWS()
        {

            FormTag = 169;
            objwsHSN = new wsTrekkerWinServices.wsHsn();
            objwsBase = objwsHSN;
            dtList = objwsHSN.dsHSNList.HSN_Mas;
            UniqueColumn = objwsHSN.UniqueColumn;
            DisplayMem = UniqueColumn;
            ValueMem = "PKID";
            // Names the HSN master form by its class-name string.
            FormInfo = "Trekker07.Inventory.HSNMaster";
            // The open list is 300 wide regardless of the control's own width.
            DropDownWidth = 300;
        }

        #region " Windows Form Designer generated code "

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
            this.Name = "cboHSN";
        }

        #endregion
    }
}
