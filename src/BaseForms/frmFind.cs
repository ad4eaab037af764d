/*
 * Provides a find dialog that searches either a BrironexFlexGrid (gridFlag 1) or a
 * BrironexTrueDbGridNew (gridFlag 2) and selects the next match on each Find Next click. Search
 * position is kept in fields between clicks, so repeated clicks walk forward through the grid
 * instead of restarting. Editing the search text resets that position via
 * txtStringName_TextChanged. The status strip reports "Cannot Find" when a full pass found nothing
 * and "End of Search" when a pass that found matches runs out. Cancel and closing restore the true
 * grid's selection colour.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using C1.Win.C1TrueDBGrid;
using BrironexControls;
using C1.Win.C1FlexGrid;
using GeneralClass;


namespace BaseForms
{
    public partial class frmFind : BrironexForm
    {
        /// <summary>
        /// Set only by the flex-grid constructor; stays null for the true-grid case, which the null
        /// checks elsewhere rely on.
        /// </summary>
        private BrironexFlexGrid findGrid;
        private BrironexTrueDbGridNew trueGrid;
        /// <summary>
        /// Text searched on the previous true-grid click, compared with the current text to decide
        /// whether to restart from row 0.
        /// </summary>
        private String oldStringName = "";
        private String prevStringName = "";
        /// <summary>
        /// Flex grid: first row matched in the current column, used to detect that FindRow has
        /// wrapped back round. True grid: row where the next scan starts.
        /// </summary>
        private int firstMatchRowNo = 0;
        /// <summary>
        /// Row cursor: the flex grid's next start row, or the true grid's row loop variable left at
        /// the matched row or at the row count.
        /// </summary>
        private int i;
        private int gridFlag;
        private int rowCounter;
        /// <summary>
        /// Column cursor; for the flex grid it starts at the grid's current column when the text
        /// changes.
        /// </summary>
        private int col;
        /// <summary>
        /// Flex grid: true once any match was made since the text last changed, choosing between
        /// the two end messages.
        /// </summary>
        private bool findflag = false;
        /// <summary>
        /// Flex grid: the first miss jumps to column 0 rather than the next column, so a search
        /// started mid-grid still covers earlier columns.
        /// </summary>
        private bool firstsearch = true;

        public frmFind(BrironexFlexGrid dg)
        {
            InitializeComponent();
            this.Text = "Find Data";
            findGrid = dg;
            gridFlag = 1;
            this.txtStringName.Focus();
            CreateControls();
        }
        public frmFind(BrironexTrueDbGridNew dg)
        {
            InitializeComponent();
            this.Text = "Find Data";
            trueGrid = dg;
            gridFlag = 2;
            this.txtStringName.Focus();
            CreateControls();
        }
        private void CreateControls()
        {
            // The radio buttons are built in code rather than in InitializeComponent, so they get
            // tab indices 2 and 3 and the buttons are moved to 4 and 5 after them.
            rbStatrtwith = new BrironexControls.BrironexRadioButton(this.components, 20, 55, 100, 22, "Start With", "rbStatrtwith", 2, true, true);
            rbMatchLike = new BrironexControls.BrironexRadioButton(this.components, 120, 55, 130, 22, "Word Match Like", "rbMatchLike", 3, true, false);
            Controls.Add(rbMatchLike);
            Controls.Add(rbStatrtwith);
            btnFindnext.TabIndex = 4;
            btnCancel.TabIndex = 5;
            // For the flex grid this radio's state is passed straight into FindRow, so it is
            // relabelled to match that meaning.
            if (gridFlag == 1)
            {
               rbMatchLike.Text="Match Whole Word";
                
            }
           
        }

        private void btnFindnext_Click(object sender, EventArgs e)
        {

            
            // True when the second radio is chosen: whole-word for the flex grid,
            // contains-anywhere for the true grid.
            bool SameFilterFlag = this.rbMatchLike.Checked;
            // Empty text returns without touching the saved search position.
            if (this.txtStringName.Text == "")
            {
                return;
            }
           
           
            if (gridFlag == 1)
            {
                int rowNo = 0;
                if (findGrid.Col == -1)
                {
                    SystemClass.MessageClass.Show("ValidCol", this.Text);
                }
                else
                {
                   // The previous click ran past the last column, so a new pass starts at column 0
                   // with a cleared status.
                   if(col==findGrid.Cols.Count)
                    {
                        col = 0;
                        tslblFindResult.Text = "";
                        
                    }
                    while (col < findGrid.Cols.Count)
                    {
                        // Searches one column from row i; the text is upper-cased first.
                        rowNo = findGrid.FindRow(this.txtStringName.Text.ToUpper(), i, col, false, SameFilterFlag,true);
                        // Every branch ends in break, so this body runs once per column attempt.
                        while (i >= 0)
                        {
                            if (rowNo == -1)
                            {
                                // Example: starting in column 3 with no hit there, col becomes 0
                                // and later misses step through 1, 2, 3 and on.
                                if (firstsearch)
                                    col = 0;
                                else
                                    col++;
                                if (col < findGrid.Cols.Count)
                                {
                                    // Hidden columns are skipped; the break stops indexing past
                                    // the last column.
                                    while (!findGrid.Cols[col].Visible)
                                    {
                                        col++;
                                        if (col >= findGrid.Cols.Count)
                                            break;
                                    }
                                }
                                firstsearch = false;
                                break;
                            }
                            else
                            {
                                // First hit in this column: remember its row so a later wrap back
                                // to it can be recognised.
                                if (i == 0)
                                {
                                    firstMatchRowNo = rowNo;
                                    findGrid.Row = rowNo;
                                    findGrid.Col = col;
                                    i = rowNo + 1;
                                    findflag = true;
                                    break;
                                }
                                else
                                {

                                    // FindRow returned the column's first match again, meaning the
                                    // column is exhausted; the next click starts at row 0 of the
                                    // following column and this click selects nothing.
                                    if (i != 0 && firstMatchRowNo == rowNo && col <= findGrid.Cols.Count)
                                    {
                                        i = 0;
                                        if (firstsearch)
                                            col = 0;
                                        else
                                            col++;
                                        firstsearch = false;
                                        break;
                                    }
                                    else
                                    {

                                        findGrid.Row = rowNo;
                                        findGrid.Col = col;
                                        i = rowNo + 1;
                                        findflag = true;
                                        break;
                                    }
                                }
                            }
                            

                        }

                        // Any hit or wrap ends this click; only a miss continues to the next
                        // column.
                        if (rowNo != -1)
                        {
                            break;
                        }
                    }

                    // col equals the column count only after every column was tried in this pass.
                    if (findflag ==false && col == findGrid.Cols.Count)
                    {
                        tslblFindResult.Text = "Cannot Find '" + this.txtStringName.Text + "'";
                    }
                    if (findflag == true && col == findGrid.Cols.Count)
                    {
                        tslblFindResult.Text = "End of Search '" + this.txtStringName.Text +"'";
                    }
                }
            }
            if (gridFlag == 2)
            {
                bool colSet=false;
                prevStringName = oldStringName;
                oldStringName = this.txtStringName.Text;
                // A changed search text or a scan that reached the last row restarts from row 0.
                if (i == trueGrid.Splits[0].Rows.Count || prevStringName != oldStringName)
                {
                    firstMatchRowNo = 0;
                    tslblFindResult.Text = "";
                    
                }
                // A negative column cursor is rejected with the ValidCol message before any cell
                // is read.
                if (col == -1)
                {
                    SystemClass.MessageClass.Show("ValidCol", this.Text);
                    return;
                }
                for (i = firstMatchRowNo; i < trueGrid.Splits[0].Rows.Count; i++)
                {
                    

                   for (int j = col; j < trueGrid.Columns.Count; j++)
                    {

                        // Both tests are case-insensitive; which one counts depends on the checked
                        // radio.
                        bool startindex = BrironexConvert.ToString(trueGrid.Columns[trueGrid.Splits[0].DisplayColumns[j].ToString()].CellText(i)).StartsWith(this.txtStringName.Text, StringComparison.OrdinalIgnoreCase);
                        int index = BrironexConvert.ToString(trueGrid.Columns[trueGrid.Splits[0].DisplayColumns[j].ToString()].CellText(i)).IndexOf(this.txtStringName.Text, StringComparison.OrdinalIgnoreCase);

                            // Hidden rows and display columns are never matched even if their text
                            // fits.
                            if (trueGrid.Splits[0].Rows[i].Visible && trueGrid.Splits[0].DisplayColumns[j].Visible)
                        {
                            if ((index != -1 && rbMatchLike.Checked) || (startindex && rbStatrtwith.Checked))
                            {
                                    trueGrid.SelectedRows.Clear();
                                    trueGrid.Focus();
                                    trueGrid.SelectedRows.Add(i);
                                    trueGrid.SelectedStyle.BackColor = Color.AntiqueWhite;
                                   
                                    // Advancing past the matched column makes the next click
                                    // resume at the following cell in the same row.
                                    col ++;
                                    rowCounter =1;
                                    colSet = true;
                                    break;
                                
                            }
                             
                        }
                        // Keeps col equal to j + 1 for each column checked without a match.
                        col++;
                    }
                    if (colSet)
                        break;
                    // No match in this row: the next scan, on this click or a later one, starts at
                    // the following row from column 0.
                    firstMatchRowNo ++;
                    col =0;
                    
                   
                }
                // rowCounter is 1 only after some match since the text last changed.
                if (rowCounter != 1)
                {
                    tslblFindResult.Text = "Cannot Find '" + this.txtStringName.Text + "'";
                    
                }
                // The loop ran to the last row without a match on this click, after earlier
                // matches.
                if (rowCounter == 1 && i == trueGrid.Splits[0].Rows.Count)
                {
                    tslblFindResult.Text = "End of Search '" + this.txtStringName.Text + "'";

                }
            }
           
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (trueGrid != null)
            {
                // Same colour reset as in frmFind_FormClosing; Close raises that handler too, so
                // the reset runs twice on Cancel.
                trueGrid.SelectedStyle.BackColor = Color.FromArgb(255, 239, 239, 247);
            }
            this.Close();
        }


        private void frmFind_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (trueGrid != null)
            {
                trueGrid.SelectedStyle.BackColor = Color.FromArgb(255, 239, 239, 247);
            }
        }

        private void txtStringName_TextChanged(object sender, EventArgs e)
        {
            // Any edit discards the saved position so the next click searches the new text from
            // the start.
            i = 0;
            rowCounter = 0;
            if (findGrid != null)
            {
                // The flex-grid search begins in the column the user currently has selected.
                col = this.findGrid.Col;
                findflag = false;
                firstsearch = true;
            }
            tslblFindResult.Text="";

        }

    }
}
