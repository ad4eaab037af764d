// Stand-in for the ComponentOne multi-column combo box (C1.Win.C1List.C1Combo), built on Windows
// Forms: a text box, a drop button and a drop-down list of the rows.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using C1.Win.Common;

namespace C1.Win.C1List
{
    /// <summary>
    /// A combo box over a list of rows. The rows come from DataSource (a DataTable through its
    /// DefaultView, a DataView, or a DataSet table named by DataMember) or, in AddItem mode, from
    /// AddItem("text;code") strings split by AddItemSeparator into columns "Column 0", "Column 1", ...
    /// DisplayMember is the field shown in the text box, ValueMember the field SelectedValue returns;
    /// SelectedIndex is an index into the list (-1: none). Setting Text or SelectedValue selects the
    /// matching row. The model works without the control being shown.
    /// </summary>
    public class C1Combo : UserControl, ISupportInitialize
    {
        private readonly EditorBox editor;
        private readonly Button dropButton;
        private object dataSource;
        private string dataMember = "";
        private DataView view;
        private DataTable items;
        private DataModeEnum dataMode = DataModeEnum.Normal;
        private string displayMember = "";
        private string valueMember = "";
        private int selectedIndex = -1;
        private DataRow selectedRow;
        private bool settingText;
        private bool dropped;
        private PopupForm popup;
        private DataGridView popupGrid;
        private ComboStyleEnum dropDownStyle = ComboStyleEnum.DropdownCombo;

        public C1Combo()
        {
            editor = new EditorBox(this);
            editor.BorderStyle = BorderStyle.None;
            editor.Dock = DockStyle.Fill;
            dropButton = new Button();
            dropButton.Dock = DockStyle.Right;
            dropButton.Width = 17;
            dropButton.Text = "\u25BC";
            dropButton.Font = new Font(FontFamily.GenericSansSerif, 5f);
            dropButton.FlatStyle = FlatStyle.Flat;
            dropButton.FlatAppearance.BorderSize = 0;
            dropButton.TabStop = false;
            dropButton.Click += (s, e) => { DroppedDown = !DroppedDown; editor.Focus(); };
            Controls.Add(editor);
            Controls.Add(dropButton);
            BorderStyle = BorderStyle.FixedSingle;
            BackColor = SystemColors.Window;
            Size = new Size(120, 21);
            editor.TextChanged += Editor_TextChanged;
            editor.KeyDown += Editor_KeyDown;
            editor.KeyPress += (s, e) => OnKeyPress(e);
            editor.KeyUp += (s, e) => OnKeyUp(e);
            editor.Enter += (s, e) => { if (AutoSelect) editor.SelectAll(); };
            Columns = new C1DataColumnCollection();
            Splits = new SplitCollection();
        }

        #region Events
        /// <summary>Raised before the list opens; Cancel keeps it closed.</summary>
        public event CancelEventHandler BeforeOpen;
        public event EventHandler Open;
        public event EventHandler Close;

        /// <summary>Raised when the selected row (and so SelectedValue) changes.</summary>
        public event EventHandler SelectedValueChanged;

        /// <summary>Raised when the user changes the text.</summary>
        public event EventHandler Change;
        #endregion

        #region Rows
        /// <summary>The bound DataTable, DataView or DataSet; binding keeps the typed text and selects the row that matches it.</summary>
        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                dataMode = DataModeEnum.Normal;
                Bind(ResolveView(value, dataMember));
            }
        }

        public string DataMember
        {
            get { return dataMember; }
            set
            {
                dataMember = value ?? "";
                if (dataMode == DataModeEnum.Normal) Bind(ResolveView(dataSource, dataMember));
            }
        }

        /// <summary>AddItem (and Client) mode lists the rows given to AddItem.</summary>
        public DataModeEnum DataMode
        {
            get { return dataMode; }
            set
            {
                if (dataMode == value) return;
                bool wasItems = dataMode != DataModeEnum.Normal;
                dataMode = value;
                if (wasItems != (value != DataModeEnum.Normal))
                {
                    Bind(value != DataModeEnum.Normal ? Items.DefaultView : ResolveView(dataSource, dataMember));
                }
            }
        }

        public char AddItemSeparator { get; set; } = ';';

        /// <summary>Adds a row: the text split by AddItemSeparator gives columns "Column 0", "Column 1", ...</summary>
        public void AddItem(string item)
        {
            string[] fields = (item ?? "").Split(AddItemSeparator);
            DataTable t = Items;
            bool grown = false;
            while (t.Columns.Count < fields.Length)
            {
                t.Columns.Add("Column " + t.Columns.Count, typeof(string));
                grown = true;
            }
            DataRow r = t.NewRow();
            for (int i = 0; i < fields.Length; i++) r[i] = fields[i];
            t.Rows.Add(r);
            if (dataMode == DataModeEnum.Normal || view != t.DefaultView)
            {
                if (dataMode == DataModeEnum.Normal) dataMode = DataModeEnum.AddItem;
                Bind(t.DefaultView);
            }
            else if (grown)
            {
                BuildColumns();
            }
        }

        /// <summary>Removes the AddItem rows (the columns stay) and clears the selection.</summary>
        public void ClearItems()
        {
            if (items != null)
            {
                items.Rows.Clear();
            }
            SetSelectedIndex(-1, true);
        }

        /// <summary>The number of rows in the list.</summary>
        public int ListCount { get { return view == null ? 0 : view.Count; } }

        public C1DataColumnCollection Columns { get; }
        public SplitCollection Splits { get; }
        public ScrollBar HScrollBar { get { return Splits[0].HScrollBar; } }

        /// <summary>Sorts the list by one field, keeping the selected row selected.</summary>
        public void Sort(string field, SortDirEnum direction)
        {
            if (view == null || !view.Table.Columns.Contains(field)) return;
            view.Sort = "[" + field.Replace("]", "\\]") + "]" + (direction == SortDirEnum.Descending ? " DESC" : " ASC");
        }

        private DataTable Items
        {
            get
            {
                if (items == null) items = new DataTable("Items");
                return items;
            }
        }

        private static DataView ResolveView(object source, string member)
        {
            if (source is DataView) return (DataView)source;
            if (source is DataTable) return ((DataTable)source).DefaultView;
            DataSet ds = source as DataSet;
            if (ds != null)
            {
                if (member != "" && ds.Tables.Contains(member)) return ds.Tables[member].DefaultView;
                return member == "" && ds.Tables.Count > 0 ? ds.Tables[0].DefaultView : null;
            }
            IListSource ls = source as IListSource;
            return ls == null ? null : ls.GetList() as DataView;
        }

        private void Bind(DataView newView)
        {
            if (view != null) view.ListChanged -= View_ListChanged;
            view = newView;
            if (view != null) view.ListChanged += View_ListChanged;
            BuildColumns();
            selectedRow = null;
            selectedIndex = -1;
            MatchText(false);
            RefillPopup();
        }

        /// <summary>Makes the columns from the list's table; a column already shown keeps its caption, width and visibility.</summary>
        private void BuildColumns()
        {
            Dictionary<string, C1DisplayColumn> old = Splits[0].DisplayColumns.Items.ToDictionary(d => d.Name, d => d, StringComparer.OrdinalIgnoreCase);
            Columns.Items.Clear();
            Splits[0].DisplayColumns.Items.Clear();
            if (view == null) return;
            foreach (DataColumn dc in view.Table.Columns)
            {
                C1DisplayColumn d;
                if (!old.TryGetValue(dc.ColumnName, out d) || d.DataColumn.DataField != dc.ColumnName)
                {
                    d = new C1DisplayColumn(new C1DataColumn(dc.ColumnName));
                }
                d.DataColumn.Owner = this;
                Columns.Items.Add(d.DataColumn);
                Splits[0].DisplayColumns.Items.Add(d);
            }
        }

        private void View_ListChanged(object sender, ListChangedEventArgs e)
        {
            int i = selectedRow == null ? -1 : IndexOfRow(selectedRow);
            if (i != selectedIndex)
            {
                selectedIndex = i;
                if (i < 0) selectedRow = null;
                OnSelectionChanged();
            }
            if (e.ListChangedType == ListChangedType.PropertyDescriptorAdded || e.ListChangedType == ListChangedType.PropertyDescriptorDeleted)
            {
                BuildColumns();
            }
            if (dropped) RefillPopup();
        }

        private int IndexOfRow(DataRow r)
        {
            for (int i = 0; view != null && i < view.Count; i++)
            {
                if (view[i].Row == r) return i;
            }
            return -1;
        }

        internal object GetValue(int index, string field)
        {
            if (view == null || index < 0 || index >= view.Count || !view.Table.Columns.Contains(field))
            {
                return DBNull.Value;
            }
            return view[index][field];
        }
        #endregion

        #region Selection
        /// <summary>The field shown in the text box (the first column when empty).</summary>
        public string DisplayMember
        {
            get { return displayMember; }
            set { displayMember = value ?? ""; if (selectedIndex >= 0) ShowSelectedText(); }
        }

        /// <summary>The field SelectedValue returns (the display field when empty).</summary>
        public string ValueMember
        {
            get { return valueMember; }
            set { valueMember = value ?? ""; }
        }

        /// <summary>The selected row (-1: none). Setting it shows the row's text.</summary>
        public int SelectedIndex
        {
            get { return selectedIndex; }
            set { SetSelectedIndex(value, true); }
        }

        /// <summary>The value of the selected row (null: none). Setting it selects the first row with that value, or none.</summary>
        public object SelectedValue
        {
            get { return selectedIndex < 0 ? null : GetValue(selectedIndex, ValueField); }
            set
            {
                int found = -1;
                for (int i = 0; view != null && i < view.Count && value != null && value != DBNull.Value; i++)
                {
                    if (ValuesEqual(GetValue(i, ValueField), value))
                    {
                        found = i;
                        break;
                    }
                }
                SetSelectedIndex(found, true);
            }
        }

        /// <summary>The list item (a DataRowView) of the selected row; setting a string sets the text.</summary>
        public object SelectedItem
        {
            get { return selectedIndex < 0 ? null : view[selectedIndex]; }
            set
            {
                DataRowView drv = value as DataRowView;
                if (drv != null && view != null) SetSelectedIndex(IndexOfRow(drv.Row), true);
                else Text = Convert.ToString(value);
            }
        }

        /// <summary>The text in the box; setting it selects the row whose display text it is.</summary>
        public override string Text
        {
            get { return editor == null ? base.Text : editor.Text; }
            set
            {
                if (editor == null)
                {
                    base.Text = value;
                    return;
                }
                SetEditorText(value ?? "");
                MatchText(false);
            }
        }

        /// <summary>The selected part of the text; setting it replaces that part and selects the matching row.</summary>
        public string SelectedText
        {
            get { return editor.SelectedText; }
            set
            {
                settingText = true;
                editor.SelectedText = value ?? "";
                settingText = false;
                MatchText(false);
            }
        }

        public void SelectAll()
        {
            editor.SelectAll();
        }

        private string DisplayField
        {
            get { return displayMember != "" ? displayMember : (view != null && view.Table.Columns.Count > 0 ? view.Table.Columns[0].ColumnName : ""); }
        }

        private string ValueField
        {
            get { return valueMember != "" ? valueMember : DisplayField; }
        }

        private string DisplayText(int index)
        {
            object v = GetValue(index, DisplayField);
            return v == DBNull.Value ? "" : Convert.ToString(v);
        }

        private void SetSelectedIndex(int index, bool showText)
        {
            if (view == null || index < -1 || index >= view.Count) index = -1;
            bool changed = index != selectedIndex || (index >= 0 && view[index].Row != selectedRow);
            selectedIndex = index;
            selectedRow = index >= 0 ? view[index].Row : null;
            if (showText)
            {
                ShowSelectedText();
            }
            if (popupGrid != null && dropped) SelectPopupRow();
            if (changed) OnSelectionChanged();
        }

        private void ShowSelectedText()
        {
            SetEditorText(selectedIndex >= 0 ? DisplayText(selectedIndex) : "");
        }

        private void OnSelectionChanged()
        {
            SelectedValueChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Selects the row whose display text is the text (case ignored); with prefix, the first row that starts with it.</summary>
        private int MatchText(bool prefix)
        {
            string text = Text;
            int found = -1;
            for (int i = 0; view != null && text != "" && i < view.Count; i++)
            {
                string d = DisplayText(i);
                if (string.Equals(d, text, StringComparison.CurrentCultureIgnoreCase))
                {
                    found = i;
                    break;
                }
                if (prefix && found < 0 && d.StartsWith(text, StringComparison.CurrentCultureIgnoreCase))
                {
                    found = i;
                }
            }
            SetSelectedIndex(found, false);
            return found;
        }

        private static bool ValuesEqual(object a, object b)
        {
            if (a == null || a == DBNull.Value) return b == null || b == DBNull.Value;
            if (a.Equals(b)) return true;
            decimal da, db;
            if (IsNumber(a) && IsNumber(b) && TryDecimal(a, out da) && TryDecimal(b, out db)) return da == db;
            return string.Equals(Convert.ToString(a, CultureInfo.InvariantCulture), Convert.ToString(b, CultureInfo.InvariantCulture), StringComparison.Ordinal);
        }

        private static bool IsNumber(object o)
        {
            return o is byte || o is short || o is int || o is long || o is decimal || o is double || o is float || o is ushort || o is uint || o is ulong || o is sbyte;
        }

        private static bool TryDecimal(object o, out decimal d)
        {
            try
            {
                d = Convert.ToDecimal(o, CultureInfo.InvariantCulture);
                return true;
            }
            catch (Exception)
            {
                d = 0;
                return false;
            }
        }
        #endregion

        #region Text box
        private void SetEditorText(string text)
        {
            if (editor.Text == text) return;
            settingText = true;
            editor.Text = text;
            settingText = false;
        }

        private void Editor_TextChanged(object sender, EventArgs e)
        {
            OnTextChanged(e);
            if (settingText) return;
            Change?.Invoke(this, EventArgs.Empty);
            if (AutoDropDown && !dropped && editor.Focused && editor.Text != "") DroppedDown = true;
            string typed = editor.Text;
            int caret = editor.SelectionStart;
            int found = MatchText(AutoCompletion);
            if (AutoCompletion && found >= 0 && caret == typed.Length && typed.Length > 0)
            {
                string full = DisplayText(found);
                if (full.Length > typed.Length && !editor.LastKeyWasDelete)
                {
                    SetEditorText(typed + full.Substring(typed.Length));
                    editor.Select(typed.Length, full.Length - typed.Length);
                }
            }
        }

        private void Editor_KeyDown(object sender, KeyEventArgs e)
        {
            OnKeyDown(e);
            if (e.Handled) return;
            if ((e.KeyCode == Keys.Down && e.Alt) || e.KeyCode == Keys.F4)
            {
                DroppedDown = !dropped;
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                int i = selectedIndex + (e.KeyCode == Keys.Down ? 1 : -1);
                if (view != null && i >= 0 && i < view.Count)
                {
                    SetSelectedIndex(i, true);
                    editor.SelectAll();
                }
                e.Handled = true;
            }
            else if ((e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape) && dropped)
            {
                DroppedDown = false;
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            editor.Focus();
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            DroppedDown = false;
        }

        /// <summary>The text box; Enter is its own key while the list is open.</summary>
        private class EditorBox : TextBox
        {
            private readonly C1Combo owner;

            public EditorBox(C1Combo owner)
            {
                this.owner = owner;
            }

            public bool LastKeyWasDelete { get; private set; }

            protected override bool IsInputKey(Keys keyData)
            {
                Keys k = keyData & Keys.KeyCode;
                return (k == Keys.Enter || k == Keys.Escape) && owner.dropped || base.IsInputKey(keyData);
            }

            protected override void OnKeyDown(KeyEventArgs e)
            {
                LastKeyWasDelete = e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete;
                base.OnKeyDown(e);
            }
        }
        #endregion

        #region Drop-down list
        /// <summary>Whether the list is open. Opening raises BeforeOpen (cancelable) and Open; closing raises Close.</summary>
        public bool DroppedDown
        {
            get { return dropped; }
            set
            {
                if (value) OpenCombo(); else CloseCombo();
            }
        }

        public void OpenCombo()
        {
            if (dropped) return;
            CancelEventArgs e = new CancelEventArgs();
            BeforeOpen?.Invoke(this, e);
            if (e.Cancel) return;
            dropped = true;
            if (Visible && !IsDisposed)
            {
                ShowPopup();
            }
            Open?.Invoke(this, EventArgs.Empty);
        }

        public void CloseCombo()
        {
            if (!dropped) return;
            dropped = false;
            if (popup != null && popup.Visible) popup.Hide();
            Close?.Invoke(this, EventArgs.Empty);
        }

        private void ShowPopup()
        {
            if (popup == null || popup.IsDisposed)
            {
                popupGrid = new DataGridView();
                popupGrid.ReadOnly = true;
                popupGrid.AllowUserToAddRows = false;
                popupGrid.AllowUserToDeleteRows = false;
                popupGrid.AllowUserToResizeRows = false;
                popupGrid.RowHeadersVisible = false;
                popupGrid.MultiSelect = false;
                popupGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                popupGrid.BackgroundColor = SystemColors.Window;
                popupGrid.CellClick += (s, e) =>
                {
                    if (e.RowIndex >= 0)
                    {
                        SetSelectedIndex((int)popupGrid.Rows[e.RowIndex].Tag, true);
                        CloseCombo();
                        editor.Focus();
                    }
                };
                popup = new PopupForm(popupGrid);
                popup.ClosedByUser += (s, e) => CloseCombo();
            }
            RefillPopup();
            int rows = Math.Max(1, Math.Min(ListCount, MaxDropDownItems > 0 ? MaxDropDownItems : 8));
            int height = rows * popupGrid.RowTemplate.Height + (ColumnHeaders ? popupGrid.ColumnHeadersHeight : 0) + 4;
            popup.ShowAt(this, new Size(DropDownWidth > 0 ? DropDownWidth : Width, height));
            SelectPopupRow();
        }

        /// <summary>Fills the open list with the visible columns and the rows of the list.</summary>
        private void RefillPopup()
        {
            if (popupGrid == null || popupGrid.IsDisposed) return;
            popupGrid.Rows.Clear();
            popupGrid.Columns.Clear();
            popupGrid.ColumnHeadersVisible = ColumnHeaders;
            popupGrid.ScrollBars = HScrollBar.Style == ScrollBarStyleEnum.None ? ScrollBars.Vertical : ScrollBars.Both;
            popupGrid.CellBorderStyle = RowDivider.Style == LineStyleEnum.None ? DataGridViewCellBorderStyle.None : DataGridViewCellBorderStyle.SingleHorizontal;
            popupGrid.Font = EditorFont ?? Font;
            List<C1DisplayColumn> shown = Splits[0].DisplayColumns.Where(d => d.Visible).ToList();
            foreach (C1DisplayColumn d in shown)
            {
                DataGridViewTextBoxColumn c = new DataGridViewTextBoxColumn();
                c.HeaderText = d.DataColumn.Caption;
                c.MinimumWidth = 2;
                c.Width = Math.Max(2, d.Width);
                c.SortMode = DataGridViewColumnSortMode.NotSortable;
                popupGrid.Columns.Add(c);
            }
            if (shown.Count == 0) return;
            if (ExtendRightColumn) popupGrid.Columns[popupGrid.Columns.Count - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            for (int i = 0; view != null && i < view.Count; i++)
            {
                object[] values = shown.Select(d => (object)Convert.ToString(GetValue(i, d.Name))).ToArray();
                int r = popupGrid.Rows.Add(values);
                popupGrid.Rows[r].Tag = i;
            }
        }

        private void SelectPopupRow()
        {
            if (popupGrid == null || popupGrid.IsDisposed) return;
            popupGrid.ClearSelection();
            if (selectedIndex >= 0 && selectedIndex < popupGrid.Rows.Count && popupGrid.Columns.Count > 0)
            {
                popupGrid.Rows[selectedIndex].Selected = true;
                try
                {
                    popupGrid.FirstDisplayedScrollingRowIndex = selectedIndex;
                }
                catch (InvalidOperationException)
                {
                }
            }
        }

        internal int MeasureColumn(C1DataColumn column)
        {
            Font f = EditorFont ?? Font;
            int w = TextRenderer.MeasureText(column.Caption, f).Width;
            for (int i = 0; view != null && i < Math.Min(view.Count, 1000); i++)
            {
                w = Math.Max(w, TextRenderer.MeasureText(Convert.ToString(GetValue(i, column.DataField)), f).Width);
            }
            return w + 12;
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (!Visible) CloseCombo();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (view != null) view.ListChanged -= View_ListChanged;
                if (popup != null) popup.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Layout
        /// <summary>Applies a layout saved by SaveLayout (the grid's format) to the columns with the same DataField.</summary>
        public void LoadLayout(Stream stream)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(stream);
            foreach (XmlElement e in doc.GetElementsByTagName("Column"))
            {
                int i = Columns.IndexOf(e.GetAttribute("DataField"));
                if (i < 0 || Columns[i].DataField != e.GetAttribute("DataField")) continue;
                C1DisplayColumn d = Splits[0].DisplayColumns[i];
                int w;
                bool b;
                if (e.HasAttribute("Caption")) d.DataColumn.Caption = e.GetAttribute("Caption");
                if (int.TryParse(e.GetAttribute("Width"), out w)) d.Width = w;
                if (bool.TryParse(e.GetAttribute("Visible"), out b)) d.Visible = b;
            }
        }

        /// <summary>Saves the column layout as XML: &lt;Layout&gt;&lt;Column DataField Caption Width Visible/&gt;...&lt;/Layout&gt;.</summary>
        public void SaveLayout(Stream stream)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("Layout");
            doc.AppendChild(root);
            foreach (C1DisplayColumn d in Splits[0].DisplayColumns)
            {
                XmlElement e = doc.CreateElement("Column");
                e.SetAttribute("DataField", d.Name);
                e.SetAttribute("Caption", d.DataColumn.Caption);
                e.SetAttribute("Width", d.Width.ToString());
                e.SetAttribute("Visible", d.Visible.ToString());
                root.AppendChild(e);
            }
            doc.Save(stream);
        }
        #endregion

        #region Appearance and designer settings
        /// <summary>DropdownList makes the text read-only: the user can only pick.</summary>
        public ComboStyleEnum DropDownStyle
        {
            get { return dropDownStyle; }
            set { dropDownStyle = value; editor.ReadOnly = value == ComboStyleEnum.DropdownList; editor.BackColor = SystemColors.Window; }
        }

        /// <summary>Completes the typed text with the first row that starts with it.</summary>
        public bool AutoCompletion { get; set; }

        /// <summary>Opens the list when the user types.</summary>
        public bool AutoDropDown { get; set; }

        /// <summary>Selects the whole text when the box gets the focus.</summary>
        public bool AutoSelect { get; set; }
        public bool ColumnHeaders { get; set; } = true;
        public bool ExtendRightColumn { get; set; }
        public int DropDownWidth { get; set; }
        public short MaxDropDownItems { get; set; } = 8;
        /// <summary>
        /// DropdownPosition is only stored, and ShowPopup never reads it, so this stub always opens
        /// the list through PopupForm.ShowAt. ComponentOne's C1Combo uses this setting to choose
        /// where the list opens relative to the box.
        /// </summary>
        public DropdownPositionEnum DropdownPosition { get; set; }
        public Font EditorFont { get { return editor.Font; } set { if (value != null) editor.Font = value; } }
        public Color EditorBackColor { get { return editor.BackColor; } set { editor.BackColor = value; } }
        public Color EditorForeColor { get { return editor.ForeColor; } set { editor.ForeColor = value; } }
        public CharacterCasing CharacterCasing { get { return editor.CharacterCasing; } set { editor.CharacterCasing = value; } }
        public int MaxLength { get { return editor.MaxLength; } set { editor.MaxLength = value; } }
        public Cursor MouseCursor { get { return Cursor; } set { Cursor = value; } }
        public GridLines RowDivider { get; } = new GridLines();
        public List<Image> Images { get; } = new List<Image>();

        /// <summary>The designer's saved layout; kept, not read.</summary>
        public string PropBag { get; set; }
        public string Caption { get; set; } = "";
        public int CaptionHeight { get; set; }
        public int ColumnCaptionHeight { get; set; }
        public int ColumnFooterHeight { get; set; }
        public int ContentHeight { get; set; }
        public int EditorHeight { get; set; }
        public int ItemHeight { get; set; }
        /// <summary>
        /// LimitToList is only stored here, and nothing in this stub reads it, so typed text that
        /// matches no row still stands (SelectedIndex just becomes -1). ComponentOne's C1Combo uses
        /// this setting to keep the entry to items of the list.
        /// </summary>
        public bool LimitToList { get; set; }
        public bool CheckTextValidation { get; set; }
        public long MatchEntryTimeout { get; set; }
        public bool SuperBack { get; set; }
        public bool FormattingEnabled { get; set; }
        public Color DeadAreaBackColor { get; set; }
        public Color RowSubDividerColor { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
        #endregion
    }
}
