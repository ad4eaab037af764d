/*
 * Accommodation dropdown backed by the wsAccommodation service. SetddProperties wires the service
 * and uses its unique column for both display and value. SetData then replaces the list with rows
 * for advance booking, filtered by Prefix, FKAccomTypeID and IsVacant.
 */
using System.ComponentModel;
using System.Data;
using BaseForms;
using GeneralClass;
using wsTrekkerWinServices;

namespace Trekker07.Custom_Controls
{
	/// <summary>
	/// Summary description for SwilDropDown1.
	/// </summary>
	public class ddAccommodation : BrironexDropDown
	{
		private wsAccommodation objwsAccom;
		private System.ComponentModel.IContainer components = null;        
		/// <summary>
		/// Filter values that callers set before SetData runs; SetData passes them to the service
		/// unchanged.
		/// </summary>
		public long FKAccomTypeID=0;
		public bool IsVacant=false;

		public ddAccommodation()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			this.Name="ddAccommodation";

			this.Size=new System.Drawing.Size(300,118);
						
		}
		
		#region Set Properties
		/// <summary>
		/// Binds dtList to the service's Accommodation_Mas table as the starting list; SetData
		/// replaces it later.
		/// </summary>
		public override void SetddProperties()
		{
            this.Tag=6818; 
			this.FormInfo="Trekker07.CommonUI.frmAccommodation";
			this.objwsAccom= new wsAccommodation();
			this.objwsBase=this.objwsAccom;
			this.dtList=this.objwsAccom.dsAccommodationList.Accommodation_Mas;
			this.UniqueColumn=this.objwsAccom.UniqueColumn;
			this.DisplayMem=this.UniqueColumn;
			this.ValueMem=this.UniqueColumn;
			FillOnKeyPress=false;
		}

		public override void SetData()
		{
		    DataSet dsAttr;
			// Replaces dtList with the first table of the returned dataset instead of filling the
			// table bound in SetddProperties.
			dsAttr=objwsAccom.wsGetDataForAdvBooking(this.Prefix,this.FKAccomTypeID,this.IsVacant);
			this.dtList=dsAttr.Tables[0];
		}

		#endregion Set Properties
		#region Component Designer generated code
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
	}
}
