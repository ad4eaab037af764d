using System;
using BaseForms;
using wsTrekkerWinServices;

namespace Trekker07.Custom_Controls
{
    /// <summary>
    /// Employee picker over the employee service that ddEmployee lists from: EmpName shown, PKID
    /// the value. The employee master form is not part of the program, so there is no "--New--"
    /// row.
    /// </summary>
    public class cboNewEmployee : BrironexComboBox
    {
        private wsEmployee objwsEmployee;
        private System.ComponentModel.IContainer components;

        public cboNewEmployee()
        {
            InitializeComponent();
        }

        public override void SetWS()
        {
            objwsEmployee = new wsEmployee();
            objwsBase = objwsEmployee;
            dtList = objwsEmployee.dsEmployeesList.Employee_Mas;
            UniqueColumn = objwsEmployee.UniqueColumn;
            DisplayMem = "EmpName";
            ValueMem = "PKID";
            IsNewRequired = false;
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
            this.Name = "cboNewEmployee";
        }
    }
}
