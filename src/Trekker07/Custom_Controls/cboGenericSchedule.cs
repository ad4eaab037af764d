/*
 * Combo box listing generic schedule records through the wsGenericScheduleMaster service. SetWS
 * creates the service, hands it to the base as objwsBase and binds dtList to the Generic_Mas table
 * of the service's dsGenericScheduleList. It displays the service's UniqueColumn and uses PKID as
 * the value.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BaseForms;
using GeneralClass;

namespace Trekker07.Custom_Controls
{
    public class cboGenericSchedule : BrironexComboBox
    {
        private wsTrekkerWinServices.wsGenericScheduleMaster objwsGenericSchedule;

        private IContainer components;

        public cboGenericSchedule()
        {
        }

        

        public cboGenericSchedule(int x, int y, int width, int height, string Name, int TabIndex, Boolean TabStop)
        {
            InitializeComponent();
            SetProperties(x, y, width, height, Name, TabIndex, TabStop);
        }

        public override void SetWS()
        {

            // The form tag comes from the enmMenuitem enumeration cast to int, whereas other
            // combos here use numeric literals.
            FormTag = (int)GeneralClass.enmMenuitem.GenericSchMaster;
            objwsGenericSchedule = new wsTrekkerWinServices.wsGenericScheduleMaster();
            objwsBase = objwsGenericSchedule;
            // The table is named Generic_Mas even though it comes from the schedule list dataset.
            dtList = objwsGenericSchedule.dsGenericScheduleList.Generic_Mas;
            UniqueColumn = objwsGenericSchedule.UniqueColumn;
            DisplayMem = UniqueColumn;
            ValueMem = "PKID";
            // Names the schedule master form as a full class-name string.
            FormInfo = "Trekker07.Inventory.frmGenericScheduleMaster";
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
