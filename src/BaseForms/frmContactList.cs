/*
 * Shows a contact picker in which tree nodes choose the kinds of party (vendor, customer, account,
 * refer-by, address book) to fetch, and a grid shows the returned party rows with a Selected
 * column. SetContact asks the wsSendSms service for contacts using the checked nodes and the mail
 * and transaction flags, and stores the result in dsParty. SetContactList pre-ticks party rows
 * that match rows in dsContact, then binds the grid. When the form closes, SetFilterstring groups
 * the selected rows' FKPartyID values by their Flag letter into five XML strings that callers read
 * from the public strFilter fields.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using BrironexControls;
using GeneralClass;
using System.Xml;
using wsTrekkerWinServices;

namespace BaseForms
{
    public partial class frmContactList : frmFilter
    {
        public frmContactList()
        {
            InitializeComponent();
        }
        /// <summary>
        /// One service instance serves every fetch; after each wsGetContacts call, its dsContact
        /// property supplies the party rows.
        /// </summary>
        wsSendSms objSendSMS =new wsSendSms();
        /// <summary>
        /// Each strFilter string is null unless SetFilterstring found at least one selected row of
        /// its kind. In that case it holds that kind's DataSet.GetXml output listing the PKID
        /// values.
        /// </summary>
        public string strFilterCustomer;
        public string strFilterVendor;
        public string strFilterReferBy;
        public string strFilterAccount;
        public string strFilterAddressBook;
        /// <summary>
        /// MailFlag and TranFlag are passed unchanged as the first two arguments of wsGetContacts.
        /// </summary>
        public  char MailFlag ='M'; 
        public  char TranFlag =' ';
        
        public System.Data.DataSet dsFilterXMLCustomer;
        public System.Data.DataSet dsFilterXMLVendor;
        public System.Data.DataSet dsFilterXMLReferBy;
        public System.Data.DataSet dsFilterXMLAccount;
        public System.Data.DataSet dsFilterXMLAddress;

        /// <summary>
        /// These switches only decide which tree nodes SetFormLoad adds, so they must be set before
        /// the form loads. A missing node makes SetContact pass false for that kind.
        /// </summary>
        public bool CustomerContacts =true;
        public bool VendorContacts =true;
        public bool AcContacts =true;
        public bool ReferByContacts = true;
        public bool AddrBook=true;

        /// <summary>
        /// Holds contacts already chosen, which SetContactList uses to pre-tick rows. It is
        /// separate from objSendSMS.dsContact, which SetContact copies into dsParty instead.
        /// </summary>
        public System.Data.DataSet dsContact = new DataSet();

        /// <summary>
        /// Fetches again with the current node check states before re-marking and rebinding, so
        /// fetch comes before marking.
        /// </summary>
        public override void RefreshList(bool IsFromLeftClick)
        {
            SetContact();
            SetContactList();
        }

        public override void SetFormLoad()
        {
            this.Text = "Contact List";
            // Clearing the nodes stops a second load from adding duplicate keys, and clearing the
            // rows leaves nothing from an earlier fetch.
            tvParty.Nodes.Clear();
            if (dsParty != null && dsParty.Tables.Count>0)
            {
                dsParty.Tables[0].Clear();
            }
            
            if (VendorContacts)
            {
                tvParty.Nodes.Add("tvpartyVendor", "Vendor");
            }

            if (CustomerContacts)
            {
                tvParty.Nodes.Add("tvpartyCustomer", "Customer");
            }
            
            if (AcContacts)
            {
                tvParty.Nodes.Add("tvpartyAccount", "Account");
            }
            

            // The ReferBy node appears when any of the customer, vendor or refer-by switches is
            // on, not only ReferByContacts.
            if (CustomerContacts || VendorContacts || ReferByContacts)
            {
                tvParty.Nodes.Add("tvpartyReferBy", "ReferBy");             
            }

            if (AddrBook)
            {
                tvParty.Nodes.Add("tvpartyAddressBook", "AddressBook");
            }

            // Every node starts checked, so the first fetch asks for every kind that is shown.
            foreach (TreeNode trn in tvParty.Nodes)
            {
                trn.Checked =true;
            }
            // The rows were just cleared above, so a fetch happens on every load where dsParty
            // already had a table.
            if (dsParty.Tables.Count == 0 || dsParty.Tables[0].Rows.Count == 0)
            {
                SetContact();
            }
            SetContactList();
        }

        public void SetContactList()
        {

            if (dsContact != null && dsContact.Tables.Count > 0 && dsContact.Tables[0].Rows.Count > 0)
            {
                // Marking only runs when the first contact's Party value converts to an empty
                // string.
                if (GeneralClass.BrironexConvert.ToString(dsContact.Tables[0].Rows[0]["Party"]) == "")
                {
                    foreach (DataRow drParty in dsParty.Tables[0].Rows)
                    {
                        // The flag makes the first matching contact win. Until a match is found
                        // each mismatch sets Selected false, and later rows leave it alone. With
                        // contacts [A, B], party B goes false at A and then true at B, while party
                        // C stays false. In the end a party is Selected only if some contact has
                        // the same FKPartyID and Flag.
                        bool firstMatchPending = true;
                        foreach (DataRow drContact in dsContact.Tables[0].Rows)
                        {
                            if (GeneralClass.BrironexConvert.ToString(drParty["FKPartyID"]) == GeneralClass.BrironexConvert.ToString(drContact["FKPartyID"])
                                && GeneralClass.BrironexConvert.ToString(drParty["Flag"]) == GeneralClass.BrironexConvert.ToString(drContact["Flag"]))
                            {
                                if (firstMatchPending)
                                {
                                    drParty["Selected"] = true;
                                    firstMatchPending = false;
                                }
                            }
                            else if (firstMatchPending)
                            {
                                drParty["Selected"] = false;
                            }

                        }
                    }
                }
            }
            if (dsParty.Tables[0].Rows.Count > 0)
            {
                dgParty.SetDataBinding(dsParty, dsParty.Tables[0].TableName, false);
                // Hides the grid's first display column after each binding.
                dgParty.Splits[0].DisplayColumns[0].Visible = false;
                LockedColumn();
                UIGeneral.SetColumns(dgParty, this.Name);
            }
        }

        private void SetContact()
        {
            // The arguments go in this order: account, vendor, customer, refer-by, address book. A
            // kind whose node is absent is sent as false. The trailing argument is always false.
            objSendSMS.wsGetContacts(MailFlag, TranFlag, tvParty.Nodes.ContainsKey("tvpartyAccount")?tvParty.Nodes["tvpartyAccount"].Checked : false,tvParty.Nodes.ContainsKey("tvpartyVendor")? tvParty.Nodes["tvpartyVendor"].Checked : false,
                tvParty.Nodes.ContainsKey("tvpartyCustomer") ? tvParty.Nodes["tvpartyCustomer"].Checked : false, tvParty.Nodes.ContainsKey("tvpartyReferBy") ? tvParty.Nodes["tvpartyReferBy"].Checked : false, tvParty.Nodes.ContainsKey("tvpartyAddressBook") ? tvParty.Nodes["tvpartyAddressBook"].Checked : false,false);
            dsParty = objSendSMS.dsContact;
        }

        #region Xml set
        public override void SetFilterstring()
        {

            // Resetting first makes a kind with no selected rows, or an empty dsParty, come back
            // as null and not as the previous call's XML.
            strFilterCustomer = null;
            strFilterVendor = null;
            strFilterReferBy = null;
            strFilterAccount = null;
            strFilterAddressBook = null;
            //Get The Filetered PKID and Set to String
            GetXMLFromFilter();
            if (dsParty.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in dsParty.Tables[0].Rows)
                {
                    if (GeneralClass.BrironexConvert.ToBoolean(dr["Selected"]))
                    {
                        // Rows are routed by Flag: C is customer, V is vendor, R is refer-by, A is
                        // account and B is address book. Rows with any other flag are dropped.
                        if (GeneralClass.BrironexConvert.ToChar( dr["Flag"])=='C')
                        {
                            AddRowIndsxml(dr, dsFilterXMLCustomer);
                        }
                        else if (GeneralClass.BrironexConvert.ToChar( dr["Flag"])=='V')
                        {
                            AddRowIndsxml(dr, dsFilterXMLVendor);
                        }
                        else if (GeneralClass.BrironexConvert.ToChar( dr["Flag"])=='R')
                        {
                            AddRowIndsxml(dr, dsFilterXMLReferBy);
                        }
                        else if (GeneralClass.BrironexConvert.ToChar( dr["Flag"])=='A')
                        {
                            AddRowIndsxml(dr, dsFilterXMLAccount);
                        }
                        else if (GeneralClass.BrironexConvert.ToChar(dr["Flag"]) == 'B')
                        {
                            AddRowIndsxml(dr, dsFilterXMLAddress);
                        }
                    }

                }
                if (dsFilterXMLCustomer.Tables[0].Rows.Count > 0)
                {
                    strFilterCustomer = dsFilterXMLCustomer.GetXml();
                }
                if (dsFilterXMLVendor.Tables[0].Rows.Count > 0)
                {
                    strFilterVendor = dsFilterXMLVendor.GetXml();
                }
                if (dsFilterXMLReferBy.Tables[0].Rows.Count > 0)
                {
                    strFilterReferBy = dsFilterXMLReferBy.GetXml();
                }
                if (dsFilterXMLAccount.Tables[0].Rows.Count > 0)
                {
                    strFilterAccount = dsFilterXMLAccount.GetXml();
                }
                if (dsFilterXMLAddress.Tables[0].Rows.Count > 0)
                {
                    strFilterAddressBook = dsFilterXMLAddress.GetXml();
                }
            }
        }

        private void AddRowIndsxml(DataRow dr,DataSet dsFilter)
        {
            // Only the party ID is copied. The PKID column is Int64, so FKPartyID must convert to
            // a long or Rows.Add fails.
            DataRow NewDr = dsFilter.Tables[0].NewRow();
            NewDr["PKID"] = dr["FKPartyID"];
            dsFilter.Tables[0].Rows.Add(NewDr);
        }

        public override void BaseClosed()
        {
            // The filter strings are built only when the form closes, so callers should read them
            // after closing.
            SetFilterstring();
        }

        #endregion

        /// <summary>
        /// Builds five fresh DataSets for each call, each with one default-named table and a single
        /// Int64 PKID column. Rows from an earlier close are never carried over.
        /// </summary>
        private void GetXMLFromFilter()
        {
            dsFilterXMLCustomer = new DataSet();
            dsFilterXMLCustomer.Tables.Add();
            dsFilterXMLCustomer.Tables[0].Columns.Add("PKID", typeof(Int64));

            dsFilterXMLVendor = new DataSet();
            dsFilterXMLVendor.Tables.Add();
            dsFilterXMLVendor.Tables[0].Columns.Add("PKID", typeof(Int64));

            dsFilterXMLReferBy = new DataSet();
            dsFilterXMLReferBy.Tables.Add();
            dsFilterXMLReferBy.Tables[0].Columns.Add("PKID", typeof(Int64));

            dsFilterXMLAccount = new DataSet();
            dsFilterXMLAccount.Tables.Add();
            dsFilterXMLAccount.Tables[0].Columns.Add("PKID", typeof(Int64));

            dsFilterXMLAddress = new DataSet();
            dsFilterXMLAddress.Tables.Add();
            dsFilterXMLAddress.Tables[0].Columns.Add("PKID", typeof(Int64));
        }
    }
}
