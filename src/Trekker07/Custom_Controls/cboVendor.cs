/*
 * Vendor picker combo box built on cboParty that resolves typed text to a vendor and reports the
 * selected vendor's balance and address. SetWS wires a vendor web service and binds dtList to the
 * service's dsPartyList.Transaction table; SetDropDown and SetDropDownByID call it lazily the
 * first time objwsBase is still null, then fetch rows and apply the column layout. When the user
 * leaves the control, CboVendor_SetOtherValue matches the text against the name, alias and phone
 * columns and either selects the matching PKID or warns and clears the entry. currbal and Address
 * read from the current selection, so they give a zero balance or an empty string until a vendor
 * is chosen.
 */
using System;
using System.Data;
using BrironexDataControls.DataSets;

namespace Trekker07.Custom_Controls
{
	/// <summary>
	/// Summary description for cboVendor.
	/// </summary>
	public class cboVendor : cboParty
    {
		/// <summary>
		/// Vendor service created in SetWS; SetDropDown, SetDropDownByID and currbal() all call
		/// through it, so SetWS must have run before any of them.
		/// </summary>
		private wsTrekkerWinServices.wsVendorServices objVendorServices;
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Created inside the components container in InitializeComponent, so it is released when
		/// Dispose disposes that container.
		/// </summary>
		private BrironexControls.BrironexToolTip ttVendor;

		public cboVendor()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
            LimitToList = false;
		}

		/// <summary> 
		/// Constructor for a combo box for vendor
		/// </summary>
		/// <param name="x"></param>
		/// <param name="y"></param>
		/// <param name="width"></param>
		/// <param name="height"></param>
		/// <param name="Name"></param>
		/// <param name="TabIndex"></param>
		/// <param name="TabStop"></param>
		public cboVendor(int x,int y,int width,int height,System.String Name,int TabIndex,bool TabStop) :base()
		{
			// Calls InitializeComponent before SetProperties, so the SetOtherValue handler is
			// attached before position, size, name and tab settings are applied.
			InitializeComponent();
			SetProperties(x,y,width,height,Name,TabIndex,TabStop);
			LimitToList = false;


		}
		/// <summary>
		/// Constructor for a combo box for vendor with tag
		/// </summary>
		/// <param name="x"></param>
		/// <param name="y"></param>
		/// <param name="width"></param>
		/// <param name="height"></param>
		/// <param name="Name"></param>
		/// <param name="TabIndex"></param>
		/// <param name="TabStop"></param>
		public cboVendor(int x,int y,int width,int height,System.String Name,int TabIndex,bool TabStop,object Tag) :base()
		{
			InitializeComponent();
			// Tag is assigned before SetProperties, so it is already set while the other
			// properties are applied.
			this.Tag=Tag;
			SetProperties(x,y,width,height,Name,TabIndex,TabStop);
			LimitToList = false;

		}
		/// <summary>
		/// Sets the form, service, list table and the columns used for display ("Vendor") and value
		/// ("PKID"); the dropdown methods run it only while objwsBase is null, so it takes effect
		/// once per control.
		/// </summary>
		public override void SetWS()
		{
			this.FormTag=(int)FormType.Vendor; 
			this.FormInfo="Trekker07.Inventory.frmVendorMaster";
			this.objVendorServices= new wsTrekkerWinServices.wsVendorServices();
			this.objwsBase=this.objVendorServices;
			this.dtList=((wsTrekkerWinServices.wsVendorServices)objwsBase).dsPartyList.Transaction;
			this.UniqueColumn=this.objVendorServices.UniqueColumn;
			this.DisplayMem="Vendor";
			this.ValueMem="PKID";

		}
		protected override void OnPaint(System.Windows.Forms.PaintEventArgs pe)
		{
			// LimitToList is forced back to false on every paint, so setting it to true anywhere
			// else lasts only until the next repaint.
			base.OnPaint(pe);
			LimitToList =false;
		}
		public override string currbal()
		{
			/* Method Name : currbal
				* Parameters : 
				* Note		: This method is used in combo box by the user
				*             to access balance.
			*/
			if(this.SelectedIndex!=-1)
			{
				// A selected value of "-1" is treated like having no selection and yields the same
				// "0.00 Cr" text.
				if(this.SelectedValue.ToString()!="-1")
				{
					decimal currbal=0.0M;					
					currbal=this.objVendorServices.wsGetVendorCurrBal(GeneralClass.BrironexConvert.ToInt64(this.SelectedValue));
					// Zero and positive balances are shown as credit and negative ones as debit,
					// always as an absolute value; for example -150 is shown as 150 followed by "
					// Dr".
					if(currbal>=0)
						return GeneralClass.BrironexConvert.ToString(Math.Abs(currbal))+" Cr";
					else
						return GeneralClass.BrironexConvert.ToString(Math.Abs(currbal))+" Dr";
				}
				else
					return "0.00 Cr";
			}
			else
				return "0.00 Cr";
		}
		public override string currbal(dsParty dsParty)
		{
			// Reads only the first Balance row, so the dataset must already hold at least one; the
			// Cr/Dr rule matches currbal().
			decimal currbal=dsParty.Balance[0].CurrentBal;
			if(currbal>=0)
				return GeneralClass.BrironexConvert.ToString(Math.Abs(currbal))+" Cr";
			else
				return GeneralClass.BrironexConvert.ToString(Math.Abs(currbal))+" Dr";
		}

		public override void SetDropDown(string Prefix,int RecordCount)
		{
			/* Method Name : SetDropDown
				* Parameters : 
				* Note		: This method is used in combo box by the user
				*             to set the definition.
			*/
			bool IsColLayoutSet=false;
			if(this.objwsBase==null)
			{
				SetWS();
				GetLayout();
				IsColLayoutSet=true;
			}
			if (this.DisplayMember=="" || this.ValueMember=="")
				IsColLayoutSet=true;
			
			// The posting-account list is used only when FKAccountID is positive; the discontinued
			// list is asked for with FKAccountID even when it is zero. None of these calls' return
			// values is kept: the rows are read through dtList, which SetWS bound to the service's
			// dsPartyList.Transaction table.
			if (this.IsForPostingAc == true  && this.FKAccountID > 0)
				objVendorServices.wsGetVendorListByPostingAc(Prefix,TrnDate,RecordCount,this.FKAccountID);
			else if(this.IsDisContinueCust)
				objVendorServices.wsGetDiscPartyListByPostingAc(Prefix,TrnDate,RecordCount,this.FKAccountID);
			else
				objVendorServices.wsGetVendorList(Prefix,TrnDate,RecordCount,DocType);

			if(IsColLayoutSet)
				this.GetddList();
			else
				this.AddNewInList();

			if(IsColLayoutSet)
			{
				if(msLayout!=null)
				{
					// The layout stream is rewound to position 0 before each load, so it can be
					// loaded again after an earlier read has left it at its end.
					msLayout.Position=0;
					LoadLayout(msLayout);
				}
				this.Columns["Phone1"].Caption="Phone";
				this.Columns["Phone2"].Caption="Mobile";
				this.Splits[0].DisplayColumns["Party"].Visible=false;
				this.Splits[0].DisplayColumns["Customer"].Visible=false;
				SetComboCaption();
			}
			// Clears the selection left over from the old rows, then restores OldValue when it is
			// positive, so a vendor chosen earlier stays selected after the list is refetched.
			this.SelectedIndex=-1;

			if(this.OldValue>0)
				this.SelectedValue=this.OldValue;
			
		}

		public override void SetDropDownByID(long PKID)
		{
			/* Method Name : SetDropDownByID
				* Parameters : 
				* Note		: This method is used in combo box by the user
				*             to set the definition.
			*/
			if(this.objwsBase==null)
			{
				SetWS();
				GetLayout();
			}
			// Fetches the one vendor with this PKID and rebinds dtList to the first table of the
			// service's dataset; unlike SetDropDown, the layout, captions and hidden columns are
			// applied again on every call.
			this.objVendorServices.wsGetVendorList(PKID);
			this.dtList=this.objVendorServices.dsPartyList.Tables[0];
			this.GetddListByID();
			if(msLayout!=null)
			{
				msLayout.Position=0;
				LoadLayout(msLayout);
			}
			this.Columns["Phone1"].Caption="Phone";
			this.Columns["Phone2"].Caption="Mobile";
			this.Splits[0].DisplayColumns["Party"].Visible=false;
			this.Splits[0].DisplayColumns["Customer"].Visible=false;
		}

		protected override void OnLeave(EventArgs e)
		{
			// Resolves the typed text to a vendor before the base leave handling runs; the same
			// method is also attached to the SetOtherValue event in InitializeComponent.
			CboVendor_SetOtherValue();
			base.OnLeave (e);
		}

		public override string Address(BrironexDataControls.DataSets.dsParty dsParty)
		{
			/* Method Name : Address
				* Note		: This method is used in combo box by the user
				*             to access Vendor address.
			*/
			
			string vendaddress="";
			// Returns an empty string unless a row is selected and its value converts to a
			// positive id.
			if(SelectedIndex!=-1 && GeneralClass.BrironexConvert.ToInt64(this.SelectedValue)>0)
			{
				vendaddress=Columns["Address"].Value.ToString();
				// A station of "Not Define" is left out, and a pincode is added only when it
				// converts to a number above zero; for example Address A, another Station S and
				// pincode 0 give "A S".
				if(Columns["Station"].Value.ToString()!="Not Define")
				{
					vendaddress=vendaddress+" "+Columns["Station"].Value.ToString();
				}
				if(GeneralClass.BrironexConvert.ToInt32(Columns["Pincode"].Value)>0)
				{
					vendaddress=vendaddress+" "+Columns["Pincode"].Value.ToString();
				}
				// Phone1 and Phone2 are added only when non-blank, each on a new line after
				// "PhoneNo- " or "MobileNo- ".
				if(Columns["Phone1"].Value.ToString().Trim().Length!=0)
				{
					vendaddress=vendaddress+"\r\nPhoneNo- "+Columns["Phone1"].Value.ToString();
				}
				if(Columns["Phone2"].Value.ToString().Trim().Length!=0)
				{
					vendaddress=vendaddress+"\r\nMobileNo- "+Columns["Phone2"].Value.ToString();
				}

			    // Every non-empty licence number in dsParty.LicDtl is added on its own line after
			    // the phone lines.
			    foreach (drLicDtl dr in dsParty.LicDtl)
			    {
                    // To print only licence no
			        if (dr.LicNo != string.Empty)
			            vendaddress = vendaddress + "\r\n" + dr.LicNo;
			    }

			}
			return vendaddress;
		}

		public override string Address()
		{
			/* Method Name : Address
				* Note		: This method is used in combo box by the user
				*             to access Vendor address.
			*/

			string vendaddress = "";
			// Same layout as the overload that takes a dsParty, but with no licence lines.
			if (SelectedIndex != -1 && GeneralClass.BrironexConvert.ToInt64(this.SelectedValue) > 0)
			{
				vendaddress = Columns["Address"].Value.ToString();
				if (Columns["Station"].Value.ToString() != "Not Define")
				{
					vendaddress = vendaddress + " " + Columns["Station"].Value.ToString();
				}
				if (GeneralClass.BrironexConvert.ToInt32(Columns["Pincode"].Value) > 0)
				{
					vendaddress = vendaddress + " " + Columns["Pincode"].Value.ToString();
				}
				if (Columns["Phone1"].Value.ToString().Trim().Length != 0)
				{
					vendaddress = vendaddress + "\r\nPhoneNo- " + Columns["Phone1"].Value.ToString();
				}
				if (Columns["Phone2"].Value.ToString().Trim().Length != 0)
				{
					vendaddress = vendaddress + "\r\nMobileNo- " + Columns["Phone2"].Value.ToString();
				}



			}
			return vendaddress;
		}


		#region Event_CboVendor
		/// <summary>
		/// Does nothing when the text is blank; an empty or null dtList leaves cboRow null, which
		/// ends in the warning branch below.
		/// </summary>
		private void CboVendor_SetOtherValue()
		{
			string str=this.Text;
			DataRow[] cboRow=null;
			string field="";
			if(str.Trim().Length!=0)
			{
				if(dtList!=null && dtList.Rows.Count>0 && dtList.Columns.Count !=0)
				{
					// Single quotes are doubled so the text stays one literal in the
					// DataTable.Select filter; for example O'Neil becomes O''Neil.
					cboRow=dtList.Select("Vendor ='" + str.Replace("'","''") + "' OR Alias  ='" + str.Replace("'","''") + "' OR Phone1 ='" + str.Replace("'","''") + "' OR Phone2 ='" + str.Replace("'","''") + "'");
					// When more than one row matches any of the four columns, the match is
					// narrowed in priority order Vendor, Alias, Phone1, Phone2, and the column
					// that matched is kept in field.
					if(cboRow.Length >1)
					{
						cboRow=dtList.Select("Vendor ='" + str.Replace("'","''") + "'");
						if(cboRow.Length!=0)
						{
							field="Vendor";
						}
						else
						{
							cboRow=dtList.Select("Alias  ='" + str.Replace("'","''") + "'");
							if(cboRow.Length!=0)
							{
								field="Alias";
							}
							else
							{
								cboRow=dtList.Select("Phone1 ='" + str.Replace("'","''") + "'");
								if(cboRow.Length!=0)
								{
									field="Phone1";
								}
								else
								{
									cboRow=dtList.Select("Phone2 ='" + str.Replace("'","''") + "'");
									if(cboRow.Length!=0)
									{
										field="Phone2";					
									}
								}
							}
						}
					}
				}
				if(cboRow != null && cboRow.Length>0 )
				{
					// With several rows still matching, the list is sorted ascending by the
					// matching column before the first row's PKID is selected.
					if(cboRow.Length >1 && field.Trim().Length>0)
					{
						this.Sort(field,C1.Win.C1List.SortDirEnum.Ascending);
					}
					this.SelectedValue =GeneralClass.BrironexConvert.ToInt64(cboRow[0]["PKID"]);
				}
				else
				{
					// Focus and select-all also happen for the "--New--" text, but only other
					// unmatched text shows the "ValVend" warning and clears both the value and the
					// text.
					this.Focus();
					this.SelectAll();
					if(str!="--New--")
					{						
						SystemClass.MessageClass.Show("ValVend","Warning");
						this.SelectedValue =System.DBNull.Value;
						this.Text="";
					}
				}
			}			
		}
		#endregion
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

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Trekker07.Custom_Controls.cboVendor));
            this.ttVendor = new BrironexControls.BrironexToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// cboVendor
			// 
            this.Name = "cboVendor";
			this.SetOtherValue += new BrironexControls.BrironexComboBox.MyEventHandlerSetOtherValue(this.CboVendor_SetOtherValue);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
		}
		#endregion
	}
}
