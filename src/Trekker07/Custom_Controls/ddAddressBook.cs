/*
 * An address-book drop-down that loads its entries from the wsAddressBook service. SetddProperties
 * wires the service and list table and decides from the user's rights whether a "--New--" entry is
 * offered. SetData then fetches the data and, when allowed, puts that placeholder at the top of
 * the list.
 */
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using GeneralClass;
using wsTrekkerWinServices;
namespace Trekker07.Custom_Controls
{
    /// <summary>
    /// Summary description for ddAddressBook.
    /// </summary>
    public class ddAddressBook : BaseForms.BrironexDropDown
    {
        /// <summary>
        /// Created in SetddProperties; SetData calls it directly, so SetddProperties must run
        /// first.
        /// </summary>
        private wsAddressBook  objwsAddrBook;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public ddAddressBook()
        {
            InitializeComponent();
            // The control name set here is "dgAddressBook", unlike the class name.
            this.Name = "dgAddressBook";
            // This size is later widened to 350 by SetddProperties.
            this.Size = new System.Drawing.Size(124, 118);
        }

        public override void SetddProperties()
        {
            // This method starts IsNewRequired at true, and the rights check below can only clear
            // it, never set it.
            this.IsNewRequired = true;
            // Tag is also the key used below to look up this form's row in the rights table.
            this.Tag = 222;
            this.FormInfo = "Trekker07.CommonUI.AddressBookMaster";
            objwsAddrBook = new wsAddressBook();
            objwsBase = objwsAddrBook;
            dtList = objwsAddrBook.dsAddressBookList.tblAddressBook_Mas;
            UniqueColumn = objwsAddrBook.UniqueColumn;
            DisplayMem = UniqueColumn;
            ValueMem = UniqueColumn;
            this.FillOnKeyPress = false;
            // With no rights data loaded, or no row for this Tag, IsNewRequired stays true.
            if (SystemClass .General .gbldsRights != null)
            {
                DataRow foundRow =  SystemClass.General.gbldsRights.Tables[0].Rows.Find(BrironexConvert.ToInt32(this.Tag));
                if (foundRow != null)
                {
                    // Either no access or a missing add right removes the "--New--" entry.
                    if (BrironexConvert.ToBoolean(foundRow["RightNoAccess"]) || !BrironexConvert.ToBoolean(foundRow["RightAdd"]))
                        IsNewRequired = false;
                }
            }
            this.Size = new System.Drawing.Size(350, 118);
        }

        public override void SetData()
        {
            // The service reloads the address list before the placeholder check, so the check runs
            // against fresh data.
            objwsAddrBook.wsGetData();
            if (IsNewRequired)
            {
                // The placeholder is inserted only if no row with PKID -1 exists, so repeated
                // SetData calls do not duplicate it.
                if (objwsAddrBook.dsAddressBookList.Tables[0].Select("PKID =-1").Length == 0)
                {
                    DataRow dr = objwsAddrBook.dsAddressBookList.Tables[0].NewRow();
                    dr["PKID"] = -1;
                    dr["Name"] = "--New--";
                    // InsertAt 0 keeps "--New--" as the first visible entry.
                    objwsAddrBook.dsAddressBookList.Tables[0].Rows.InsertAt(dr, 0);
                    // AcceptChanges marks the placeholder row as unchanged, so it does not show as
                    // a pending insert in the dataset.
                    objwsAddrBook.dsAddressBookList.Tables[0].AcceptChanges();
                }
            }
        }
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // RowDivider
            // 
            this.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.RowDivider.Style = C1.Win.C1TrueDBGrid.LineStyleEnum.Dotted;
            // 
            // ddAddressBook
            // 
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
