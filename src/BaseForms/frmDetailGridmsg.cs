/*
 * Shows a modal alert that lists the rows of a DataTable in a grid below a message line and
 * returns a true/false result to the caller. Data comes in through a constructor or one of the
 * Show overloads. SetFormLoad then picks the table, binds it to fdgMessege and sets captions,
 * widths, visibility and which columns may be edited. When the table has option columns such as
 * Continue/Discard/IssueAvailable/AlreadyPurchased, Overwrite/GenerateNew/Cancel or Yes/No, clicks
 * keep each row's choices exclusive, and a header double-click sets one choice on every row.
 * Buttons pass their tags to ButtonClick, which sets retValue and closes; a right-click menu
 * exports the visible grid to Excel.
 */
using System.Windows.Forms;
using System.Drawing;
using BrironexDataControls;
using GeneralClass;

using System;
using System.Data;
using BrironexControls;
using System.Collections.Generic;

namespace BaseForms
    {
    public partial class frmDetailGridmsg : Form
        {
        /// <summary>
        /// Table that is shown and edited. SetFormLoad picks it from dsGrid, and the header
        /// double-click and ValidData work on its rows.
        /// </summary>
        DataTable dtMessage;
        /// <summary>
        /// Source data set, replaced by the constructors and the Show overloads. With the DataSet
        /// routes the caller's own tables are bound, so ticks made in the grid land in them.
        /// </summary>
        DataSet dsGrid = new DataSet ();
        /// <summary>
        /// Text for lblMessage. An empty value leaves the designer text in place.
        /// </summary>
        string DisplayMess = "";
        /// <summary>
        /// Result handed back by Show. ButtonClick and a grid double-click set it, and it stays
        /// false until one of them runs.
        /// </summary>
        public bool retValue;
        string[] ColumnList;
        /// <summary>
        /// Each entry holds a column name at index 0 and a caption at index 1. A match renames that
        /// column and makes it visible. Assign it before SetFormLoad runs.
        /// </summary>
        public List<string[]> CaptionList;
        /// <summary>
        /// Names of columns to make editable. A non-null list also turns on editing for the whole
        /// grid. Assign it before SetFormLoad runs.
        /// </summary>
        public List<string> EditableColList;
        /// <summary>
        /// When false, the AlreadyPurchased column is hidden. It defaults to true, so the column
        /// shows unless the system setting hides it.
        /// </summary>
        bool IsAlreadyPurchased = true;
        /// <summary>
        /// Name of the table in dsGrid to show; empty means the first table. The value PriceList
        /// also makes the Select column editable and keeps a double-click from closing the form.
        /// </summary>
        string TableName = "";
        /// <summary>
        /// Right-click menu built in SetFormLoad and opened by both MouseUp handlers.
        /// </summary>
        public BrironexContextMenuStrip CTMS;
        BrironexToolStripMenuItem CTMSItemExcel;

        bool IsIssueAvailable = true;
        /// <summary>
        /// When true the grid gets focus once the form is shown; otherwise btnOK gets it.
        /// </summary>
        public bool FocusOnGrid;

        /// <summary>
        /// Parameterless form for callers that use a Show overload, which fills dsGrid and sets up
        /// the buttons.
        /// </summary>
        public frmDetailGridmsg ()
            {
            InitializeComponent ();
            }
        /// <summary>
        /// Stores the data and message for SetFormLoad to use at load time and shows only the OK
        /// button.
        /// </summary>
        public frmDetailGridmsg ( DataSet ds, string messege )
            {
            InitializeComponent ();
            dsGrid = ds;
            DisplayMess = messege;
            btn1.Visible = false;
            btn2.Visible = false;
            btnOK.Visible = true;
            }
        /// <summary>
        /// Also records whether the AlreadyPurchased column may be shown.
        /// </summary>
        public frmDetailGridmsg ( DataSet ds, string messege, bool IsAlreadyPurchased )
            {
            InitializeComponent ();
            dsGrid = ds;
            DisplayMess = messege;
            this.IsAlreadyPurchased = IsAlreadyPurchased;
            btn1.Visible = false;
            btn2.Visible = false;
            btnOK.Visible = true;
            }
        /// <summary>
        /// Also stores the IssueAvailable flag alongside the AlreadyPurchased choice.
        /// </summary>
        public frmDetailGridmsg ( DataSet ds, string messege, bool IsAlreadyPurchased, bool IsIssueAvailable)
            {
            InitializeComponent ();
            dsGrid = ds;
            DisplayMess = messege;
            this.IsAlreadyPurchased = IsAlreadyPurchased;
            this.IsIssueAvailable = IsIssueAvailable;
            btn1.Visible = false;
            btn2.Visible = false;
            btnOK.Visible = true;
            }
        /// <summary>
        /// Passing TableName picks that table from ds instead of the first one, which matters when
        /// ds holds several tables.
        /// </summary>
        public frmDetailGridmsg ( DataSet ds, string messege, bool IsAlreadyPurchased, bool IsIssueAvailable, string TableName )
            {
            InitializeComponent ();
            dsGrid = ds;
            DisplayMess = messege;
            this.IsAlreadyPurchased = IsAlreadyPurchased;
            this.IsIssueAvailable = IsIssueAvailable;
            this.TableName = TableName;
            btn1.Visible = false;
            btn2.Visible = false;
            btnOK.Visible = true;
            }
        /// <summary>
        /// Builds the context menu, chooses the table and formats the grid. It runs from Load and
        /// from each Show path, so fields the caller sets (CaptionList, EditableColList, TableName)
        /// must be in place beforehand.
        /// </summary>
        void SetFormLoad ()
            {
            CTMSItemExcel = new BrironexToolStripMenuItem ( nameof ( CTMSItemExcel ), "Export To Excel(.xls)", 160, 22 );
            CTMSItemExcel.Click += new System.EventHandler ( CTMSItemExcel_Click );
            CTMS = new BrironexContextMenuStrip ( components, "CTMS", 151, 30 );
            CTMS.Items.AddRange ( new ToolStripItem [] { CTMSItemExcel } );

            // Right-clicks on the grid and on the form's free area open the same menu.
            fdgMessege.MouseUp += new MouseEventHandler ( fdgMessege_MouseUp );
            MouseUp += new MouseEventHandler ( frmDetailGridmsg_MouseUp );

            // An empty TableName falls back to the first table, which is the case when Show wraps
            // a single DataTable in a new DataSet.
            if ( TableName == "" )
                {
                dtMessage = dsGrid.Tables [ 0 ];
                }
            else
                {
                dtMessage = dsGrid.Tables [ TableName ];
                }
            // Keeps the designer's label text when no message was given.
            if ( DisplayMess != "" )
                {
                lblMessage.Text = DisplayMess;
                }
            // Binding and every column rule below run only when there is at least one row. An
            // empty table leaves the grid unbound with its single designer row.
            if ( dsGrid.Tables.Count > 0 && dtMessage.Rows.Count > 0 )
                {
                // Binds by table name, so the grid's columns come from dtMessage and edits write
                // back into its rows.
                fdgMessege.SetDataBinding ( dsGrid, dtMessage.TableName, false );

                // Any of the four purchase option columns makes the grid editable but then limits
                // editing to those four. It also hides CauseOfVirtual and hooks BeforeEdit to
                // guard Discard and IssueAvailable.
                if ( fdgMessege.Cols.Contains ( "Continue" ) || fdgMessege.Cols.Contains ( "Discard" ) || fdgMessege.Cols.Contains ( "IssueAvailable" ) || fdgMessege.Cols.Contains ( "AlreadyPurchased" ) )
                    {
                    fdgMessege.AllowEditing = true;
                    fdgMessege.Cols [ "Continue" ].AllowEditing = true;
                    fdgMessege.Cols [ "Discard" ].AllowEditing = true;
                    fdgMessege.Cols [ "IssueAvailable" ].AllowEditing = true;
                    fdgMessege.Cols [ "AlreadyPurchased" ].AllowEditing = true;
                    fdgMessege.Cols [ "CauseOfVirtual" ].Visible = false;
                    // Starts at 1 to leave the fixed row-header column alone. Every other column
                    // is editable only if it is one of the four options.
                    for ( int i = 1; i < fdgMessege.Cols.Count; i++ )
                        {
                        fdgMessege.Cols [ i ].AllowEditing = fdgMessege.Cols [ i ].Name == "Continue" || fdgMessege.Cols [ i ].Name == "Discard" || fdgMessege.Cols [ i ].Name == "IssueAvailable" || fdgMessege.Cols [ i ].Name == "AlreadyPurchased" ? true : false;
                        }
                    fdgMessege.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler ( fdgMessege_BeforeEdit );
                    }


                // For a PriceList table only Select can be edited, so the user can tick rows.
                if ( fdgMessege.Cols.Contains ( "Select" ) && TableName == "PriceList" )
                    {
                    fdgMessege.AllowEditing = true;
                    fdgMessege.Cols [ "Select" ].AllowEditing = true;
                    for ( int i = 1; i < fdgMessege.Cols.Count; i++ )
                        {
                        fdgMessege.Cols [ i ].AllowEditing = fdgMessege.Cols [ i ].Name == "Select" ? true : false;
                        }
                    }

                // Turns on editing for the grid as a whole; the loop below then enables it per
                // column for the names in EditableColList.
                if ( EditableColList != null )
                    {
                    fdgMessege.AllowEditing = true;
                    }
                // Word wrap together with AutoSizeRows at the end lets rows with long text grow
                // taller.
                fdgMessege.Styles.Normal.WordWrap = true;

                fdgMessege.AllowAddNew = false;
                fdgMessege.AllowDelete = false;
                fdgMessege.AllowFiltering = true;

                int colIndex = -1;

                // Per-column pass, and order matters. A column hidden because its name ends in ID
                // shows again if CaptionList names it. The explicit hides after this loop run
                // later and win. For example, a CaptionList entry {"FKProdID", "Product"} is made
                // visible here and hidden again below.
                foreach ( C1.Win.C1FlexGrid.Column dcDtl in fdgMessege.Cols )
                    {
                    dcDtl.StyleDisplay.Border.Style = C1.Win.C1FlexGrid.BorderStyleEnum.Flat;
                    // Key columns such as PKVoucherID or FKCustomerID are hidden by name suffix.
                    // The check is case-sensitive, so a name ending in Id stays visible.
                    if ( dcDtl.Name.EndsWith ( "ID" ) )
                        {
                        dcDtl.Visible = false;
                        }
                    // Date columns use the application-wide date format from the system
                    // definition.
                    if ( dcDtl.DataType == typeof ( DateTime ) )
                        {
                        dcDtl.Format = SystemClass.General.objSystemDef.DateFormat;
                        }
                    // A column captioned Message stretches the last column to fill the grid's
                    // width.
                    if ( dcDtl.Caption == "Message" )
                        {
                        fdgMessege.ExtendLastCol = true;
                        }
                    if ( CaptionList != null )
                        {
                        // Linear search on the column name; the first match supplies the caption.
                        colIndex = CaptionList.FindIndex ( x => x [ 0 ] == dcDtl.Name );
                        if ( colIndex >= 0 )
                            {
                            dcDtl.Caption = CaptionList [ colIndex ] [ 1 ];
                            dcDtl.Visible = true;
                            }
                        }
                    if ( EditableColList != null )
                        {
                        // Listed columns become editable here, after the option-column rules above
                        // have turned the others off.
                        colIndex = EditableColList.FindIndex ( x => x == dcDtl.Name );
                        if ( colIndex >= 0 )
                            {
                            dcDtl.AllowEditing = true;
                            }
                        }
                    }
                // Fixed widths and plainer captions for known column names follow. Each one checks
                // first that the column exists.
                if ( fdgMessege.Cols.Contains ( "Message" ) )
                    {
                    fdgMessege.Cols [ "Message" ].Width = 380;
                    }
                if ( fdgMessege.Cols.Contains ( "MessageCenter" ) )
                    {
                    fdgMessege.Cols [ "MessageCenter" ].Width = 200;
                    }
                // These checks use dtMessage's columns, which match the bound grid columns by
                // name.
                if ( dtMessage.Columns.Contains ( "NameToDisplay" ) )
                    {
                    fdgMessege.Cols [ "NameToDisplay" ].Caption = "Product";
                    fdgMessege.Cols [ "NameToDisplay" ].Width = 155;
                    }
                if ( dtMessage.Columns.Contains ( "EntryDate" ) )
                    {
                    fdgMessege.Cols [ "EntryDate" ].Format = SystemClass.General.objSystemDef.DateFormat;
                    }
                if ( dtMessage.Columns.Contains ( "RequiredQty" ) )
                    {
                    fdgMessege.Cols [ "RequiredQty" ].Caption = "Required Qty";
                    fdgMessege.Cols [ "RequiredQty" ].Width = 65;

                    }
                if ( dtMessage.Columns.Contains ( "TranName" ) )
                    {
                    fdgMessege.Cols [ "TranName" ].AllowMerging = true;
                    }

                if ( dtMessage.Columns.Contains ( "AvailableQty" ) )
                    {
                    fdgMessege.Cols [ "AvailableQty" ].Caption = "Available Qty";
                    fdgMessege.Cols [ "AvailableQty" ].Width = 70;
                    }
                if ( dtMessage.Columns.Contains ( "ProductStock" ) )
                    {
                    fdgMessege.Cols [ "ProductStock" ].Caption = "Product Stock";
                    fdgMessege.Cols [ "ProductStock" ].Width = 70;
                    }
                if ( dtMessage.Columns.Contains ( "SalesInvDate" ) )
                    {
                    fdgMessege.Cols [ "SalesInvDate" ].Caption = "Inv Date";
                    fdgMessege.Cols [ "SalesInvDate" ].Format = SystemClass.General.objSystemDef.DateFormat;
                    }
                if ( dtMessage.Columns.Contains ( "DueDate" ) )
                    {
                    fdgMessege.Cols [ "DueDate" ].Format = SystemClass.General.objSystemDef.DateFormat;
                    }

                // More key and helper columns are hidden by name. These run after the caption
                // loop, so they override any visibility CaptionList gave.
                if ( dtMessage.Columns.Contains ( "FKProdID" ) )
                    {
                    fdgMessege.Cols [ "FKProdID" ].Visible = false;
                    }
                if ( dtMessage.Columns.Contains ( "ID" ) )
                    {
                    fdgMessege.Cols [ "ID" ].Visible = false;
                    }
                if ( dtMessage.Columns.Contains ( "FKSeriesID" ) )
                    {
                    fdgMessege.Cols [ "FKSeriesID" ].Visible = false;
                    }
                if ( dtMessage.Columns.Contains ( "FKLocationID" ) )
                    {
                    fdgMessege.Cols [ "FKLocationID" ].Visible = false;
                    }
                if ( dtMessage.Columns.Contains ( "PKVoucherID" ) )
                    {
                    fdgMessege.Cols [ "PKVoucherID" ].Visible = false;
                    }

                if ( dtMessage.Columns.Contains ( "FKID" ) )
                    {
                    fdgMessege.Cols [ "FKID" ].Visible = false;
                    }
                if ( dtMessage.Columns.Contains ( "SalesInvNo" ) )
                    {
                    fdgMessege.Cols [ "SalesInvNo" ].Visible = false;
                    }
                if ( dtMessage.Columns.Contains ( "FKSalesInvSrID" ) )
                    {
                    fdgMessege.Cols [ "FKSalesInvSrID" ].Visible = false;
                    }
                if ( dtMessage.Columns.Contains ( "FKCustomerID" ) )
                    {
                    fdgMessege.Cols [ "FKCustomerID" ].Visible = false;
                    }
                if ( dtMessage.Columns.Contains ( "AccID" ) )
                    {
                    fdgMessege.Cols [ "AccID" ].Visible = false;
                    }
                if ( dtMessage.Columns.Contains ( "RcptID" ) )
                    {
                    fdgMessege.Cols [ "RcptID" ].Visible = false;
                    }
                if ( dtMessage.Columns.Contains ( "ProdCatgColor" ) )
                    {
                    fdgMessege.Cols [ "ProdCatgColor" ].Visible = false;
                    }
                if ( dtMessage.Columns.Contains ( "RowIndex" ) )
                    {
                    fdgMessege.Cols [ "RowIndex" ].Visible = false;
                    }
                if ( dtMessage.Columns.Contains ( "SrNo" ) )
                    {
                    fdgMessege.Cols [ "SrNo" ].Visible = false;
                    }

                if ( dtMessage.Columns.Contains ( "Continue" ) )
                    {
                    fdgMessege.Cols [ "Continue" ].Width = 55;
                    }
                if ( dtMessage.Columns.Contains ( "Discard" ) )
                    {
                    fdgMessege.Cols [ "Discard" ].Width = 50;
                    }
                if ( dtMessage.Columns.Contains ( "Seq" ) )
                    {
                    fdgMessege.Cols [ "Seq" ].Visible = false;
                    }
                if ( dtMessage.Columns.Contains ( "IsBatchApplied" ) )
                    {
                    fdgMessege.Cols [ "IsBatchApplied" ].Visible = false;
                    }
                if ( dtMessage.Columns.Contains ( "IsColorApplied" ) )
                    {
                    fdgMessege.Cols [ "IsColorApplied" ].Visible = false;
                    }
                if ( dtMessage.Columns.Contains ( "IssueAvailable" ) )
                    {
                    fdgMessege.Cols [ "IssueAvailable" ].Caption = "Issue Available";
                    fdgMessege.Cols [ "IssueAvailable" ].Width = 70;
                    }
                // The column is hidden when the system setting ShowMsgForAlreadyPurchased is on or
                // the caller passed false. Its caption and width are still set either way.
                if ( dtMessage.Columns.Contains ( "AlreadyPurchased" ) )
                    {
                    if ( SystemClass.General.objSystemDef.ShowMsgForAlreadyPurchased == true || IsAlreadyPurchased == false )
                        {
                        fdgMessege.Cols [ "AlreadyPurchased" ].Visible = false;
                        }
                    fdgMessege.Cols [ "AlreadyPurchased" ].Caption = "Already Purchased";
                    fdgMessege.Cols [ "AlreadyPurchased" ].Width = 70;
                    }
                if ( dtMessage.Columns.Contains ( "Yes" ) )
                    {
                    fdgMessege.Cols [ "Yes" ].Width = 40;
                    }
                if ( dtMessage.Columns.Contains ( "No" ) )
                    {
                    fdgMessege.Cols [ "No" ].Width = 40;
                    }
                if ( dtMessage.Columns.Contains ( "Select" ) )
                    {
                    fdgMessege.Cols [ "Select" ].Width = 40;
                    }

                if ( dtMessage.Columns.Contains ( "EntryNo" ) )
                    {
                    fdgMessege.Cols [ "EntryNo" ].Width = 50;
                    }

                if ( dtMessage.Columns.Contains ( "Batch" ) )
                    {
                    fdgMessege.Cols [ "Batch" ].Width = 45;
                    }
                if ( dtMessage.Columns.Contains ( "Color" ) )
                    {
                    fdgMessege.Cols [ "Color" ].Width = 45;
                    }
                if ( dtMessage.Columns.Contains ( "FromDate" ) )
                    {
                    fdgMessege.Cols [ "FromDate" ].Width = 65;
                    }
                if ( dtMessage.Columns.Contains ( "ToDate" ) )
                    {
                    fdgMessege.Cols [ "ToDate" ].Width = 65;
                    }

                if ( dtMessage.Columns.Contains ( "MRP" ) )
                    {
                    fdgMessege.Cols [ "MRP" ].Width = 65;
                    }

                if ( dtMessage.Columns.Contains ( "Rate" ) )
                    {
                    fdgMessege.Cols [ "Rate" ].Width = 65;
                    }
                if ( dtMessage.Columns.Contains ( "RateUnit" ) )
                    {
                    fdgMessege.Cols [ "RateUnit" ].Caption = "RateUnit";
                    fdgMessege.Cols [ "RateUnit" ].Width = 60;
                    }

                if ( dtMessage.Columns.Contains ( "NameToPrint" ) )
                    {
                    fdgMessege.Cols [ "NameToPrint" ].Visible = false;
                    }
                }
            // Runs even when nothing was bound and fits row heights to wrapped text.
            fdgMessege.AutoSizeRows ();
            }
        /// <summary>
        /// After a click, keeps the current row's option cells exclusive, using the current cell's
        /// column and value. Ticking one of Continue, Discard, IssueAvailable or AlreadyPurchased
        /// clears the other three, and the same holds among Overwrite, GenerateNew and Cancel.
        /// Unticking an option in these groups changes nothing else.
        /// </summary>
        void SetGridCheck ()
            {
            if ( fdgMessege.Cols [ fdgMessege.Col ].Name == "Continue" && BrironexConvert.ToBoolean ( fdgMessege.Rows [ fdgMessege.Row ] [ "Continue" ] ) == true )
                {
                fdgMessege.Rows [ fdgMessege.Row ] [ "Discard" ] = false;
                fdgMessege.Rows [ fdgMessege.Row ] [ "Issueavailable" ] = false;
                fdgMessege.Rows [ fdgMessege.Row ] [ "AlreadyPurchased" ] = false;
                }
            if ( fdgMessege.Cols [ fdgMessege.Col ].Name == "Discard" && BrironexConvert.ToBoolean ( fdgMessege.Rows [ fdgMessege.Row ] [ "Discard" ] ) == true )
                {
                fdgMessege.Rows [ fdgMessege.Row ] [ "Continue" ] = false;
                fdgMessege.Rows [ fdgMessege.Row ] [ "Issueavailable" ] = false;
                fdgMessege.Rows [ fdgMessege.Row ] [ "AlreadyPurchased" ] = false;
                }
            if ( fdgMessege.Cols [ fdgMessege.Col ].Name == "IssueAvailable" && BrironexConvert.ToBoolean ( fdgMessege.Rows [ fdgMessege.Row ] [ "IssueAvailable" ] ) == true )
                {
                fdgMessege.Rows [ fdgMessege.Row ] [ "Continue" ] = false;
                fdgMessege.Rows [ fdgMessege.Row ] [ "Discard" ] = false;
                fdgMessege.Rows [ fdgMessege.Row ] [ "AlreadyPurchased" ] = false;
                }
            if ( fdgMessege.Cols [ fdgMessege.Col ].Name == "AlreadyPurchased" && BrironexConvert.ToBoolean ( fdgMessege.Rows [ fdgMessege.Row ] [ "AlreadyPurchased" ] ) == true )
                {
                fdgMessege.Rows [ fdgMessege.Row ] [ "Continue" ] = false;
                fdgMessege.Rows [ fdgMessege.Row ] [ "Discard" ] = false;
                fdgMessege.Rows [ fdgMessege.Row ] [ "IssueAvailable" ] = false;
                }





            if ( fdgMessege.Cols [ fdgMessege.Col ].Name == "Overwrite" && BrironexConvert.ToBoolean ( fdgMessege.Rows [ fdgMessege.Row ] [ "Overwrite" ] ) == true )
                {
                fdgMessege.Rows [ fdgMessege.Row ] [ "GenerateNew" ] = false;
                fdgMessege.Rows [ fdgMessege.Row ] [ "Cancel" ] = false;
                }
            if ( fdgMessege.Cols [ fdgMessege.Col ].Name == "GenerateNew" && BrironexConvert.ToBoolean ( fdgMessege.Rows [ fdgMessege.Row ] [ "GenerateNew" ] ) == true )
                {
                fdgMessege.Rows [ fdgMessege.Row ] [ "Overwrite" ] = false;
                fdgMessege.Rows [ fdgMessege.Row ] [ "Cancel" ] = false;
                }
            if ( fdgMessege.Cols [ fdgMessege.Col ].Name == "Cancel" && BrironexConvert.ToBoolean ( fdgMessege.Rows [ fdgMessege.Row ] [ "Cancel" ] ) == true )
                {
                fdgMessege.Rows [ fdgMessege.Row ] [ "GenerateNew" ] = false;
                fdgMessege.Rows [ fdgMessege.Row ] [ "Overwrite" ] = false;
                }

            // Yes and No work as a radio pair: ticking one clears the other, and clearing one
            // ticks the other. For example, unticking Yes on a row where it was true leaves Yes
            // false and sets No true.
            if ( fdgMessege.Cols [ fdgMessege.Col ].Name == "Yes" && BrironexConvert.ToBoolean ( fdgMessege.Rows [ fdgMessege.Row ] [ "Yes" ] ) == true )
                {
                fdgMessege.Rows [ fdgMessege.Row ] [ "No" ] = false;
                }
            if ( fdgMessege.Cols [ fdgMessege.Col ].Name == "No" && BrironexConvert.ToBoolean ( fdgMessege.Rows [ fdgMessege.Row ] [ "No" ] ) == true )
                {
                fdgMessege.Rows [ fdgMessege.Row ] [ "Yes" ] = false;
                }
            if ( fdgMessege.Cols [ fdgMessege.Col ].Name == "Yes" && BrironexConvert.ToBoolean ( fdgMessege.Rows [ fdgMessege.Row ] [ "Yes" ] ) == false )
                {
                fdgMessege.Rows [ fdgMessege.Row ] [ "No" ] = true;
                }
            if ( fdgMessege.Cols [ fdgMessege.Col ].Name == "No" && BrironexConvert.ToBoolean ( fdgMessege.Rows [ fdgMessege.Row ] [ "No" ] ) == false )
                {
                fdgMessege.Rows [ fdgMessege.Row ] [ "Yes" ] = true;
                }
            }
        #region Events

        /// <summary>
        /// Shows the export menu at the click point, relative to the control that raised the event.
        /// </summary>
        void frmDetailGridmsg_MouseUp ( object sender, MouseEventArgs e )
            {
            if ( e.Button == MouseButtons.Right )
                {
                CTMS.Show ( (Control) sender, e.X, e.Y );
                }
            }

        void fdgMessege_MouseUp ( object sender, MouseEventArgs e )
            {
            if ( e.Button == MouseButtons.Right )
                {
                CTMS.Show ( (Control) sender, e.X, e.Y );
                }
            }

        /// <summary>
        /// Saves only the visible cells plus the fixed header cells, so hidden key columns are left
        /// out. It then opens the saved file with the program registered for its type.
        /// </summary>
        void CTMSItemExcel_Click ( object sender, System.EventArgs e )
            {
            SaveFileDialog saveFDExcelName = new SaveFileDialog ();
            saveFDExcelName.Filter = "Excel Files (*.xls)|*.xls|Excel Files (*.xlsx)|*.xlsx";
            if ( DialogResult.OK == saveFDExcelName.ShowDialog ( this ) )
                {
                C1.Win.C1FlexGrid.Extensions.SaveExcel ( fdgMessege, saveFDExcelName.FileName, C1.Win.C1FlexGrid.FileFlags.IncludeFixedCells | C1.Win.C1FlexGrid.FileFlags.VisibleOnly );
                System.Diagnostics.Process.Start ( saveFDExcelName.FileName );
                }
            }


        /// <summary>
        /// Main entry for callers. It stores the data and caption, sets up the buttons and runs
        /// SetFormLoad, then blocks in ShowDialog until the form closes and returns retValue. OK
        /// shows btnOK tagged OK; YesNo shows btn1 and btn2 tagged Yes and No, and btn2 sits where
        /// btnOK would be.
        /// </summary>
        public bool Show ( DataSet ds, string messege, string Caption, BrironexMessageBoxButtons buttons, Object Owner )
            {
            dsGrid = ds;
            DisplayMess = messege;
            this.Text = Caption;
            switch ( buttons )
                {
                case BrironexMessageBoxButtons.OK:
                    btnOK.Text = "O&K";
                    // The tag holds the enum name, which ButtonClick matches after upper-casing,
                    // so Yes becomes YES.
                    btnOK.Tag = BrironexDialogResult.OK.ToString ();
                    btnOK.Visible = true;
                    btn2.Visible = false;
                    btn1.Visible = false;
                    break;
                case BrironexMessageBoxButtons.YesNo:
                    btn1.Text = "&Yes";
                    btn1.Tag = BrironexDialogResult.Yes.ToString ();
                    btn2.Text = "&No";
                    btn2.Tag = BrironexDialogResult.No.ToString ();
                    btn1.Visible = true;
                    btn2.Visible = true;
                    btnOK.Visible = false;
                    break;
                }
            SetFormLoad ();
            // Owner is cast to IWin32Window here, so it must be a window such as a form.
            ShowDialog ( (IWin32Window) Owner );
            return retValue;
            }
        /// <summary>
        /// Same as the five-argument DataSet overload with the caption Alert.
        /// </summary>
        public bool Show ( DataSet ds, string messege, BrironexMessageBoxButtons buttons, Object Owner )
            {
            retValue = Show ( ds, messege, "Alert", buttons, Owner );
            return retValue;
            }
        /// <summary>
        /// Same as the five-argument DataTable overload with the caption Alert.
        /// </summary>
        public bool Show ( DataTable dt, string messege, BrironexMessageBoxButtons buttons, Object Owner )
            {
            retValue = Show ( dt, messege, "Alert", buttons, Owner );
            return retValue;
            }
        /// <summary>
        /// Works on a copy of dt inside a new DataSet, so ticks made in the grid do not reach the
        /// caller's table. The changed rows stay in the copy bound to the public fdgMessege grid.
        /// </summary>
        public bool Show ( DataTable dt, string messege, string Caption, BrironexMessageBoxButtons buttons, Object Owner )
            {
            dsGrid = new DataSet ();
            dsGrid.Tables.Add ( dt.Copy () );
            DisplayMess = messege;
            this.Text = Caption;
            switch ( buttons )
                {
                case BrironexMessageBoxButtons.OK:
                    btnOK.Text = "O&K";
                    btnOK.Tag = BrironexDialogResult.OK.ToString ();
                    btnOK.Visible = true;
                    btn2.Visible = false;
                    btn1.Visible = false;
                    break;
                case BrironexMessageBoxButtons.YesNo:
                    btn1.Text = "&Yes";
                    btn1.Tag = BrironexDialogResult.Yes.ToString ();
                    btn2.Text = "&No";
                    btn2.Tag = BrironexDialogResult.No.ToString ();
                    btn1.Visible = true;
                    btn2.Visible = true;
                    btnOK.Visible = false;
                    break;
                }
            SetFormLoad ();
            ShowDialog ( (IWin32Window) Owner );
            return retValue;
            }
        /// <summary>
        /// Binds and formats the grid from whatever dsGrid holds when the form loads, which covers
        /// forms opened through a constructor.
        /// </summary>
        private void frmDetailGridmsg_Load ( object sender, EventArgs e )
            {
            SetFormLoad ();
            }
        /// <summary>
        /// Only the OK layout is validated. While btnOK is visible, any close (button, double-click
        /// or the window's close box) is blocked until every row has a purchase option ticked. The
        /// Yes/No layout closes without checks.
        /// </summary>
        private void frmDetailGridmsg_FormClosing ( object sender, FormClosingEventArgs e )
            {
            if ( btnOK.Visible == true )
                {
                if ( ValidData () == false )
                    {
                    e.Cancel = true;
                    }
                }
            }
        /// <summary>
        /// Sets the starting focus from FocusOnGrid.
        /// </summary>
        private void frmDetailGridmsg_Shown ( object sender, EventArgs e )
            {
            if ( FocusOnGrid == true )
                {
                fdgMessege.Focus ();
                }
            else
                {
                btnOK.Focus ();
                }
            }
        /// <summary>
        /// Validates before acting. On failure ValidData has already shown its message and the form
        /// stays open.
        /// </summary>
        private void btnOK_Click ( object sender, EventArgs e )
            {
            if ( ValidData () == true )
                {
                ButtonClick ( GeneralClass.BrironexConvert.ToString ( btnOK.Tag ) );
                }
            }

        /// <summary>
        /// btn1 and btn2 carry the Yes/No tags set by Show and close without validation.
        /// </summary>
        private void btn1_Click ( object sender, EventArgs e )
            {
            ButtonClick ( btn1.Tag.ToString ().ToUpper () );
            }

        private void btn2_Click ( object sender, EventArgs e )
            {
            ButtonClick ( btn2.Tag.ToString ().ToUpper () );
            }
        /// <summary>
        /// Each click reapplies the option rules to the current cell.
        /// </summary>
        private void fdgMessege_Click ( object sender, EventArgs e )
            {
            SetGridCheck ();
            }
        /// <summary>
        /// A double-click on a column or row header sets the option of the grid's current column on
        /// every row. The current column is used, not the column under the pointer. Discard and
        /// IssueAvailable skip rows whose CauseOfVirtual is true, the same rule
        /// fdgMessege_BeforeEdit enforces. The loops write to dtMessage directly, and the bound
        /// grid shows the result.
        /// </summary>
        private void fdgMessege_BeforeDoubleClick ( object sender, C1.Win.C1FlexGrid.BeforeMouseDownEventArgs e )
            {
            C1.Win.C1FlexGrid.HitTestInfo ht = fdgMessege.HitTest ( e.X, e.Y );
            if ( ht.Type == C1.Win.C1FlexGrid.HitTestTypeEnum.ColumnHeader || ht.Type == C1.Win.C1FlexGrid.HitTestTypeEnum.RowHeader )
                {
                if ( fdgMessege.Cols [ fdgMessege.Col ].Name == "Continue" )
                    {
                    foreach ( DataRow dr in dtMessage.Rows )
                        {
                        dr [ "Continue" ] = true;
                        dr [ "Discard" ] = false;
                        dr [ "IssueAvailable" ] = false;
                        dr [ "AlreadyPurchased" ] = false;
                        }
                    }
                else if ( fdgMessege.Cols [ fdgMessege.Col ].Name == "Discard" )
                    {
                    foreach ( DataRow dr in dtMessage.Rows )
                        {
                        if ( BrironexConvert.ToBoolean ( dr [ "CauseOfVirtual" ] ) == false )
                            {
                            dr [ "Continue" ] = false;
                            dr [ "Discard" ] = true;
                            dr [ "IssueAvailable" ] = false;
                            dr [ "AlreadyPurchased" ] = false;
                            }
                        }
                    }
                else if ( fdgMessege.Cols [ fdgMessege.Col ].Name == "IssueAvailable" )
                    {
                    foreach ( DataRow dr in dtMessage.Rows )
                        {
                        if ( BrironexConvert.ToBoolean ( dr [ "CauseOfVirtual" ] ) == false )
                            {
                            dr [ "Continue" ] = false;
                            dr [ "Discard" ] = false;
                            dr [ "IssueAvailable" ] = true;
                            dr [ "AlreadyPurchased" ] = false;
                            }
                        }
                    }
                else if ( fdgMessege.Cols [ fdgMessege.Col ].Name == "AlreadyPurchased" )
                    {
                    foreach ( DataRow dr in dtMessage.Rows )
                        {
                        dr [ "Continue" ] = false;
                        dr [ "Discard" ] = false;
                        dr [ "IssueAvailable" ] = false;
                        dr [ "AlreadyPurchased" ] = true;
                        }
                    }
                else if ( fdgMessege.Cols [ fdgMessege.Col ].Name == "Yes" )
                    {
                    foreach ( DataRow dr in dtMessage.Rows )
                        {
                        dr [ "Yes" ] = true;
                        dr [ "No" ] = false;
                        }
                    }
                else if ( fdgMessege.Cols [ fdgMessege.Col ].Name == "No" )
                    {
                    foreach ( DataRow dr in dtMessage.Rows )
                        {
                        dr [ "No" ] = true;
                        dr [ "Yes" ] = false;
                        }
                    }
                else if ( fdgMessege.Cols [ fdgMessege.Col ].Name == "Select" )
                    {
                    // Select toggles as a block from the first row's state: if row 0 is unticked
                    // every row becomes ticked, otherwise every row is cleared. With rows [false,
                    // true, false] all three become true.
                    if ( dtMessage.Rows.Count > 0 )
                        {
                        bool allChecked = !BrironexConvert.ToBoolean ( dtMessage.Rows [ 0 ] [ "Select" ] );
                        foreach ( DataRow dr in dtMessage.Rows )
                            {
                            dr [ "Select" ] = allChecked;
                            }
                        }
                    }
                else if ( fdgMessege.Cols [ fdgMessege.Col ].Name == "Overwrite" )
                    {
                    foreach ( DataRow dr in dtMessage.Rows )
                        {
                        dr [ "Overwrite" ] = true;
                        dr [ "GenerateNew" ] = false;
                        dr [ "Cancel" ] = false;
                        }
                    }
                else if ( fdgMessege.Cols [ fdgMessege.Col ].Name == "GenerateNew" )
                    {
                    foreach ( DataRow dr in dtMessage.Rows )
                        {
                        dr [ "Overwrite" ] = false;
                        dr [ "GenerateNew" ] = true;
                        dr [ "Cancel" ] = false;
                        }
                    }
                else if ( fdgMessege.Cols [ fdgMessege.Col ].Name == "Cancel" )
                    {
                    foreach ( DataRow dr in dtMessage.Rows )
                        {
                        dr [ "Overwrite" ] = false;
                        dr [ "GenerateNew" ] = false;
                        dr [ "Cancel" ] = true;
                        }
                    }
                // Commits the bulk changes so the rows no longer count as modified.
                dtMessage.AcceptChanges ();
                }
            }
        /// <summary>
        /// Double-clicking a cell confirms and closes the dialog for every table except PriceList,
        /// where it does nothing.
        /// </summary>
        private void fdgMessege_DoubleClick ( object sender, EventArgs e )
            {
            try
                {
                if ( TableName != "PriceList" )
                    {
                    retValue = true;
                    Close ();
                    }
                }
            catch ( Exception ex )
                {
                }
            }
        /// <summary>
        /// Rows flagged CauseOfVirtual cannot have Discard or IssueAvailable edited. Cancelling the
        /// edit keeps their current values.
        /// </summary>
        private void fdgMessege_BeforeEdit ( object sender, C1.Win.C1FlexGrid.RowColEventArgs e )
            {
            if ( fdgMessege.Cols [ e.Col ].Name == "IssueAvailable" || fdgMessege.Cols [ e.Col ].Name == "Discard" )
                {
                if ( ( BrironexConvert.ToBoolean ( fdgMessege.Rows [ e.Row ] [ "CauseOfVirtual" ] ) ) == true )
                    {
                    e.Cancel = true;
                    }
                }
            }
        #endregion Events
        /// <summary>
        /// Applies only when the table has an AlreadyPurchased column, and then expects the other
        /// three option columns too. The first row with none of the four ticked stops the check
        /// with a message. Tables without that column always pass.
        /// </summary>
        bool ValidData ()
            {
            if ( dtMessage.Columns.Contains ( "AlreadyPurchased" ) )
                {
                foreach ( DataRow dr in dtMessage.Rows )
                    {
                    if ( BrironexConvert.ToBoolean ( dr [ "Continue" ] ) == false &&
                                BrironexConvert.ToBoolean ( dr [ "Discard" ] ) == false &&
                                BrironexConvert.ToBoolean ( dr [ "IssueAvailable" ] ) == false &&
                                BrironexConvert.ToBoolean ( dr [ "AlreadyPurchased" ] ) == false )
                        {
                        MessageBox.Show ( "Please Check Atleast One Option" );
                        return false;
                        }
                    }
                }
            return true;
            }

        /// <summary>
        /// Maps a button tag to retValue, ignoring case: OK and YES give true, NO gives false, and
        /// any other text leaves retValue as it was. The form closes in every case, which raises
        /// FormClosing and its validation.
        /// </summary>
        public void ButtonClick ( String text )
            {
            switch ( text.ToUpper () )
                {
                case "OK":
                    retValue = true;
                    break;
                case "YES":
                    retValue = true;
                    break;
                case "NO":
                    retValue = false;
                    break;
                }
            this.Close ();
            }
        /// <summary>
        /// Button layouts that Show understands. It switches on only these two values.
        /// </summary>
        public enum BrironexMessageBoxButtons
            {
            OK = 0,
            YesNo = 1
            }
        /// <summary>
        /// Names used as button tags. None is never given to a button here.
        /// </summary>
        public enum BrironexDialogResult
            {
            None = 0,
            OK = 1,
            Yes = 2,
            No = 3
            }
        }
    }
