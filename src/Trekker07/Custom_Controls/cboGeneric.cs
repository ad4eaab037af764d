/*
 * Combo box listing generic master records that come from the wsGenericMaster web service. SetWS
 * overrides the base combo's hook and creates the service. It stores the service as objwsBase and
 * points dtList at the service's Generic_Mas table. It then sets the service's UniqueColumn as the
 * display member and PKID as the value member.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BaseForms;
using GeneralClass;

namespace Trekker07.Custom_Controls
{
    public class cboGeneric : BrironexComboBox
    {
        private wsTrekkerWinServices.wsGenericMaster objwsGeneric;
      
        private IContainer components;

        /// <summary>
        /// Creates the container before SetProperties applies position, size, name and tab
        /// settings.
        /// </summary>
        public cboGeneric(int x, int y, int width, int height, string Name, int TabIndex, Boolean TabStop)
        {
            InitializeComponent();
            SetProperties(x, y, width, height, Name, TabIndex, TabStop);
        }

        public cboGeneric()
        {
            InitializeComponent();
        }
       
        public override void SetWS()
        {

            FormTag = 336;
            objwsGeneric = new wsTrekkerWinServices.wsGenericMaster();
            // objwsBase and objwsGeneric refer to the single service instance created just above.
            objwsBase = objwsGeneric;
            dtList = objwsGeneric.dsGenericList.Generic_Mas;
            UniqueColumn = objwsGeneric.UniqueColumn;
            DisplayMem = UniqueColumn;
            ValueMem = "PKID";
            // The master form is named by its full class name held as a string, not by a type
            // reference.
            FormInfo = "Trekker07.Inventory.frmGenericMaster";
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
        }
    }
}
