using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1List;

namespace BrironexControls
{
    /// <summary>
    /// Multi-column combo of the program. A list from the server is kept in dtList and bound by
    /// GetddList (DisplayMem shown, ValueMem returned, with a "--New--" row of value -1 on top when
    /// IsNewRequired); fixed lists are AddItem("text;code") rows finished by AfterSetDropDown.
    /// The first drop-down of an empty list calls SetDropDown; with FilterOnKeyPress each typed
    /// change fetches the list again for the text as prefix (SetDropDown(string)). ValueChange
    /// comes whenever the selected value changes, BeforeDropDown before the list opens.
    /// </summary>
    public class BrironexComboBox : C1Combo
    {
        public delegate void MyEventHandlerBeforeDropDown(object sender, CancelEventArgs e);
        public delegate void MyEventHandlerOnValueChange(object sender, EventArgs e);
        public delegate void MyEventHandlerSetOtherValue();

        public event MyEventHandlerBeforeDropDown BeforeDropDown;
        public event MyEventHandlerOnValueChange ValueChange;
        /// <summary>
        /// Raised when Enter is pressed on text that selects no row, so the combo can find the
        /// row by another column (alias, phone).
        /// </summary>
        public event MyEventHandlerSetOtherValue SetOtherValue;

        /// <summary>
        /// The server list bound by GetddList.
        /// </summary>
        public DataTable dtList;
        /// <summary>
        /// The column holding the record's unique text; it carries "--New--" in the add-new row.
        /// </summary>
        public string UniqueColumn = "";
        public string DisplayMem = "";
        public string ValueMem = "";
        public bool IsNewRequired = true;
        /// <summary>
        /// Values are numeric ids (off for lists of letter codes).
        /// </summary>
        public bool SelectedValueIsInt = true;
        public bool FilterOnKeyPress = true;
        /// <summary>
        /// Text typed and confirmed with Enter that matches no shown text also selects the row
        /// whose "Alias" column it equals.
        /// </summary>
        public bool IsAlias = true;
        public long OldValue;

        private object lastValue;
        private bool filling;

        public BrironexComboBox()
        {
            BeforeOpen += new CancelEventHandler(BrironexComboBox_BeforeOpen);
            SelectedValueChanged += new EventHandler(BrironexComboBox_SelectedValueChanged);
            Change += new EventHandler(BrironexComboBox_Change);
        }

        public BrironexComboBox(IContainer container) : this()
        {
            container.Add(this);
        }

        /// <summary>
        /// Places and names the combo and gives it the program's look (SetBaseProperties).
        /// </summary>
        public void SetProperties(int x, int y, int width, int height, string Name, int TabIndex, bool TabStop)
        {
            this.Location = new Point(x, y);
            this.Size = new Size(width, height);
            this.Name = Name;
            this.TabIndex = TabIndex;
            this.TabStop = TabStop;
            SetBaseProperties();
        }

        /// <summary>
        /// Typing completes the text from the list, entering the box selects its text and the
        /// last column fills the list's width.
        /// </summary>
        public void SetBaseProperties()
        {
            AutoCompletion = true;
            AutoSelect = true;
            ExtendRightColumn = true;
        }

        #region List filling
        /// <summary>
        /// Fills the list; the base has no list of its own, combos override it.
        /// </summary>
        public virtual void SetDropDown()
        {
        }

        /// <summary>
        /// Fills the list with the records starting with Prefix; overridden by server combos.
        /// </summary>
        public virtual void SetDropDown(string Prefix)
        {
        }

        /// <summary>
        /// Fills the list with at most RecordCount records starting with Prefix; overridden by
        /// server combos, which fetch into dtList and then bind it.
        /// </summary>
        public virtual void SetDropDown(string Prefix, int RecordCount)
        {
        }

        /// <summary>
        /// Fills the list with the one record of that id; overridden by server combos.
        /// </summary>
        public virtual void SetDropDownByID(long PKID)
        {
        }

        /// <summary>
        /// Opens the master form of the list to add a record; overridden where a form exists.
        /// </summary>
        public virtual void OpenMasterForm()
        {
        }

        /// <summary>
        /// Sets the prefix of the list: the value's text, or with DBNull/null the text now typed.
        /// With Fill the list is fetched again for that prefix (SetDropDown(string)).
        /// </summary>
        public void SetPrefixText(object Prefix, bool Fill)
        {
            string text = Prefix == null || Prefix == DBNull.Value ? Text : Convert.ToString(Prefix);
            if (Fill)
                SetDropDown(text);
        }

        /// <summary>
        /// Binds dtList: DisplayMem shown, ValueMem returned; id columns other than the shown one
        /// are hidden and the shown column is sized to its text.
        /// </summary>
        public void GetddList()
        {
            if (dtList == null)
                return;
            filling = true;
            try
            {
                BindList();
            }
            finally
            {
                filling = false;
            }
            RaiseValueChange();
        }

        /// <summary>
        /// Binds dtList holding the one record fetched by id and selects that record.
        /// </summary>
        public void GetddListByID()
        {
            if (dtList == null)
                return;
            filling = true;
            try
            {
                BindList();
                for (int i = 0; i < ListCount; i++)
                {
                    SelectedIndex = i;
                    if (Convert.ToString(SelectedValue) != "-1")
                        break;
                    SelectedIndex = -1;
                }
            }
            finally
            {
                filling = false;
            }
            RaiseValueChange();
        }

        /// <summary>
        /// Binds a table as the list with the members given (not DisplayMem/ValueMem), as it is.
        /// </summary>
        public void SetData(DataTable dt, string DisplayMember, string ValueMember)
        {
            dtList = dt;
            DataSource = dt;
            this.DisplayMember = DisplayMember;
            this.ValueMember = ValueMember;
        }

        private void BindList()
        {
            AddNewInList();
            DataSource = dtList;
            if (DisplayMem != "")
                DisplayMember = DisplayMem;
            if (ValueMem != "")
                ValueMember = ValueMem;
            foreach (C1DisplayColumn dc in Splits[0].DisplayColumns)
            {
                if (dc.Name.Contains("ID") && dc.Name != DisplayMember)
                    dc.Visible = false;
            }
            if (DisplayMember != "" && Columns.IndexOf(DisplayMember) >= 0)
                Splits[0].DisplayColumns[DisplayMember].AutoSize();
        }

        /// <summary>
        /// Puts the "--New--" row (value -1) at the top of dtList once, when IsNewRequired.
        /// </summary>
        public void AddNewInList()
        {
            string unique = UniqueColumn != "" ? UniqueColumn : DisplayMem;
            if (!IsNewRequired || dtList == null || unique == "" || ValueMem == "" || !dtList.Columns.Contains(unique) || !dtList.Columns.Contains(ValueMem))
                return;
            if (dtList.Select("[" + unique + "]='--New--'").Length > 0)
                return;
            DataRow dr = dtList.NewRow();
            dr[ValueMem] = dtList.Columns[ValueMem].DataType == typeof(string) ? (object)"-1" : -1;
            dr[unique] = "--New--";
            if (DisplayMem != "" && DisplayMem != unique && dtList.Columns.Contains(DisplayMem))
                dr[DisplayMem] = "--New--";
            dtList.Rows.InsertAt(dr, 0);
            dtList.AcceptChanges();
        }

        /// <summary>
        /// Finishes a filled list: the members and columns the combo chose are kept (a list whose
        /// members are still unset shows column 0 and returns column 1, hidden), the shown column
        /// is sized, and the list opens to all its rows without a horizontal scroll bar.
        /// </summary>
        public void AfterSetDropDown()
        {
            if (Splits[0].DisplayColumns.Count == 0)
                return;
            if (DisplayMember == "" || Columns.IndexOf(DisplayMember) < 0)
            {
                DisplayMember = Splits[0].DisplayColumns[0].Name;
                ValueMember = Splits[0].DisplayColumns[Splits[0].DisplayColumns.Count > 1 ? 1 : 0].Name;
                for (int i = 1; i < Splits[0].DisplayColumns.Count; i++)
                    Splits[0].DisplayColumns[i].Visible = false;
            }
            Splits[0].DisplayColumns[DisplayMember].AutoSize();
            HScrollBar.Style = ScrollBarStyleEnum.None;
            if (ListCount > 0)
                MaxDropDownItems = (short)Math.Min(ListCount, 15);
        }

        /// <summary>
        /// Selects the row with that id; an id not in the list is fetched first (SetDropDownByID).
        /// </summary>
        public void SetSelectedValue(long ID)
        {
            object value = SelectedValueIsInt ? (object)ID : ID.ToString();
            SelectedValue = value;
            if (SelectedIndex < 0 && ID > 0)
            {
                SetDropDownByID(ID);
                SelectedValue = value;
            }
        }
        #endregion

        #region Events
        private void BrironexComboBox_BeforeOpen(object sender, CancelEventArgs e)
        {
            if (ListCount == 0)
                SetDropDown();
            BeforeDropDown?.Invoke(this, e);
        }

        private void BrironexComboBox_SelectedValueChanged(object sender, EventArgs e)
        {
            if (!filling)
                RaiseValueChange();
        }

        /// <summary>
        /// Raises ValueChange when the selected value differs from the one last reported.
        /// </summary>
        private void RaiseValueChange()
        {
            object value = SelectedValue;
            string now = value == null ? null : Convert.ToString(value);
            string last = lastValue == null ? null : Convert.ToString(lastValue);
            if (now == last)
                return;
            lastValue = value;
            ValueChange?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// With FilterOnKeyPress, typing fetches the list for the text; the text and the caret
        /// stay as typed.
        /// </summary>
        private void BrironexComboBox_Change(object sender, EventArgs e)
        {
            if (!FilterOnKeyPress || !ContainsFocus)
                return;
            string typed = Text;
            TextBox editor = null;
            foreach (Control c in Controls)
                editor = editor ?? c as TextBox;
            int caret = editor == null ? typed.Length : editor.SelectionStart;
            SetDropDown(typed);
            if (Text != typed)
            {
                Text = typed;
                if (editor != null)
                    editor.SelectionStart = Math.Min(caret, typed.Length);
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode != Keys.Enter || DroppedDown || SelectedIndex >= 0 || Text.Trim().Length == 0)
                return;
            if (IsAlias && dtList != null && dtList.Columns.Contains("Alias") && ValueMem != "" && dtList.Columns.Contains(ValueMem))
            {
                DataRow[] rows = dtList.Select("Alias='" + Text.Trim().Replace("'", "''") + "'");
                if (rows.Length > 0)
                    SelectedValue = rows[0][ValueMem];
            }
            if (SelectedIndex < 0)
                SetOtherValue?.Invoke();
        }
        #endregion
    }
}
