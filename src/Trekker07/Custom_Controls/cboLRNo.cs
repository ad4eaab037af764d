/*
 * Combo box listing LR numbers from the wsSales service for a date range, with an extra All entry
 * at the top. Callers set DateFrom and DateUpto before calling SetDropDown. SetDropDown fetches
 * the list and binds the first table, with LRNo as both the shown text and the value. It formats
 * that single column and then inserts a row whose LRNo is All at index 0.
 */
using System;
using System.Windows.Forms;
using KeyPressEventArgs = System.Windows.Forms.KeyPressEventArgs;
using C1.Win.C1List;
using System.Data;
using wsTrekkerWinServices;
using System.ComponentModel;
using BaseForms;

namespace Trekker07.Custom_Controls
{
   public class cboLRNo : BrironexComboBox
    {
           private IContainer components;
           /// <summary>
           /// The date range is read only when SetDropDown runs, so it must be set beforehand.
           /// </summary>
           public DateTime DateFrom, DateUpto;
           public cboLRNo()
           {
               InitializeComponent();
           }
           #region Overrides

           protected override void OnPaint(PaintEventArgs pe)
           {
               base.OnPaint(pe);
           }

           /// <summary>
           /// To Set Drop Down
           /// </summary>
           /// <remarks>
           /// Configure combobox datasource and all properties
           /// </remarks>
           public override void SetDropDown()
           {
               wsSales objwsJV = new wsSales();
               // A new wsSales instance is created on every call.
               DataSet dsPurSaleRefNo = objwsJV.wsGetLRNoList(DateFrom, DateUpto);

               DataSource = dsPurSaleRefNo.Tables[0];
               DisplayMember = "LRNo";
               ValueMember = "LRNo";
               // Leaves nothing selected after binding.
               SelectedIndex = -1;
               Splits[0].DisplayColumns[0].AutoSize();
               Splits[0].DisplayColumns[0].ColumnDivider.Style = LineStyleEnum.None;
               // Keeps the column at least as wide as the control, even when the AutoSize above
               // would make it narrower.
               Splits[0].DisplayColumns[0].MinWidth = this.Width;

               // The All row goes into the already bound table at index 0, so it is listed first;
               // only its LRNo field is filled.
               DataRow dr;
               dr = ((DataTable)DataSource).NewRow();
               dr["LRNo"] = "All";
               ((DataTable)DataSource).Rows.InsertAt(dr, 0);

           }

           #endregion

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
               this.Name = "cboLRNo";
           }

           #endregion
    }
}
