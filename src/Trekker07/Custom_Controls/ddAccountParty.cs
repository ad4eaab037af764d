/*
 * Account-party dropdown backed by wsCustomerService. SetddProperties binds the list to the
 * service's dsPartyList.Transaction table and uses the Party column for both display and value.
 * SetData asks the service for the parties of AccountID, and SetDropDown hides the Customer and
 * Vendor columns after the base fill.
 */
using System;
using System.ComponentModel;
using BaseForms;
using GeneralClass;
using wsTrekkerWinServices;

namespace Trekker07.Custom_Controls
{
	/// <summary>
	/// Summary description for SwilDropDown1.
	/// </summary>
	public class ddAccountParty : BrironexDropDown
	{
		private wsCustomerService objWsCustomer;
		private System.ComponentModel.IContainer components = null;
        
		public Object TrnDate = System.DBNull.Value;
		/// <summary>
		/// Passed to wsGetAccountPartyList by SetData, so it must be set before the dropdown is
		/// filled.
		/// </summary>
		public long AccountID=0;

		public ddAccountParty()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			this.Name="ddAccountParty";
			this.Size=new System.Drawing.Size(200,118);
						
		}
		
		#region COMPONENT DESIGNER CODE
		/// <summary>
		/// Turns off IsNewRequired and FillOnKeyPress and binds dtList to dsPartyList.Transaction.
		/// </summary>
		public override void SetddProperties()
		{
			this.objWsCustomer= new wsCustomerService();
			this.objwsBase=this.objWsCustomer;
			this.dtList=this.objWsCustomer.dsPartyList.Transaction;
			this.UniqueColumn=this.objWsCustomer.UniqueColumn;
			this.DisplayMem="Party";
			this.ValueMem="Party";
			this.IsNewRequired=false;
			this.FillOnKeyPress=false;	    
			this.dtList=this.objWsCustomer.dsPartyList.Transaction;
		}

		public override void SetData()
		{
			// The return value is not kept; the rows are read through dtList, which
			// SetddProperties bound to the service's dsPartyList.Transaction table.
			objWsCustomer.wsGetAccountPartyList(this.AccountID);
		}
		 
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		#endregion
		public override void SetDropDown()
		{
			base.SetDropDown();
			// Runs after base.SetDropDown so the Customer and Vendor columns already exist when
			// they are hidden.
			this.DisplayColumns["Customer"].Visible=false;
			this.DisplayColumns["Vendor"].Visible=false;
		}
	}
}
