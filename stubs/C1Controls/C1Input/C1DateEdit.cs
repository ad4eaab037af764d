// Stand-in for the ComponentOne date box (C1.Win.C1Input.C1DateEdit), built on Windows Forms: a text
// box that shows and parses the date in its format, and a drop-down calendar.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using C1.Win.Common;

namespace C1.Win.C1Input
{
    /// <summary>
    /// A date box whose Value is a DateTime or DBNull (ValueIsDbNull). The text shows the value in
    /// DisplayFormat; typed text is parsed when the box is left or Enter is pressed (empty text is
    /// DBNull when EmptyAsNull is on). Clear() empties the value.
    /// </summary>
    public class C1DateEdit : UserControl, ISupportInitialize
    {
        private readonly TextBox editor;
        private readonly Button dropButton;
        private object value = DBNull.Value;
        private string customFormat = "";
        private FormatTypeEnum formatType = FormatTypeEnum.DefaultFormat;
        private DropDownControlButtonFlags visibleButtons = DropDownControlButtonFlags.DropDown;
        private PopupForm popup;
        private MonthCalendar calendar;

        public C1DateEdit()
        {
            DisplayFormat = new FormatInfo(this);
            EditFormat = new FormatInfo(this);
            editor = new TextBox();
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
            dropButton.Click += (s, e) => ShowCalendar();
            Controls.Add(editor);
            Controls.Add(dropButton);
            BorderStyle = BorderStyle.FixedSingle;
            BackColor = SystemColors.Window;
            Size = new Size(110, 21);
            editor.Leave += (s, e) => ParseText();
            editor.KeyDown += (s, e) =>
            {
                OnKeyDown(e);
                if (!e.Handled && e.KeyCode == Keys.Enter) ParseText();
                if (!e.Handled && ((e.KeyCode == Keys.Down && e.Alt) || e.KeyCode == Keys.F4)) ShowCalendar();
            };
            editor.KeyPress += (s, e) => OnKeyPress(e);
            editor.KeyUp += (s, e) => OnKeyUp(e);
            editor.TextChanged += (s, e) => OnTextChanged(e);
        }

        /// <summary>The date (a DateTime), or DBNull when empty. Strings are parsed; null means DBNull.</summary>
        public object Value
        {
            get { return value; }
            set
            {
                object v = value;
                if (v is string)
                {
                    DateTime d;
                    v = TryParse((string)v, out d) ? (object)d : DBNull.Value;
                }
                else if (v == null || !(v is DateTime))
                {
                    v = v == null || v == DBNull.Value ? DBNull.Value : (object)Convert.ToDateTime(v, CultureInfo.CurrentCulture);
                }
                this.value = v;
                Refresh();
            }
        }

        /// <summary>Whether the box is empty; setting true empties it.</summary>
        public bool ValueIsDbNull
        {
            get { return value == DBNull.Value; }
            set { if (value) Value = DBNull.Value; else if (ValueIsDbNull) Value = DateTime.Today; }
        }

        /// <summary>Empty text gives DBNull (otherwise the old value comes back).</summary>
        public bool EmptyAsNull { get; set; }

        /// <summary>Empties the box.</summary>
        public void Clear()
        {
            Value = DBNull.Value;
        }

        public string CustomFormat { get { return customFormat; } set { customFormat = value ?? ""; Refresh(); } }
        public FormatTypeEnum FormatType { get { return formatType; } set { formatType = value; Refresh(); } }
        public FormatInfo DisplayFormat { get; }
        public FormatInfo EditFormat { get; }
        public CalendarInfo Calendar { get; } = new CalendarInfo();

        public DropDownControlButtonFlags VisibleButtons
        {
            get { return visibleButtons; }
            set { visibleButtons = value; dropButton.Visible = (value & DropDownControlButtonFlags.DropDown) != 0; }
        }

        public override string Text
        {
            get { return editor == null ? base.Text : editor.Text; }
            set { if (editor == null) base.Text = value; else Value = value; }
        }

        /// <summary>Shows the value in the display format.</summary>
        public override void Refresh()
        {
            if (editor != null && DisplayFormat != null)
            {
                editor.Text = value is DateTime ? ((DateTime)value).ToString(DisplayFormat.Pattern, CultureInfo.CurrentCulture) : "";
            }
            base.Refresh();
        }

        /// <summary>Reads the text in the box's formats, also with a one-digit day or month (5/1/2024 in dd/MM/yyyy), before the culture's own order.</summary>
        private bool TryParse(string text, out DateTime d)
        {
            text = text.Trim();
            return DateTime.TryParseExact(text, DisplayFormat.Pattern, CultureInfo.CurrentCulture, DateTimeStyles.AllowWhiteSpaces, out d)
                || DateTime.TryParseExact(text, EditFormat.Pattern, CultureInfo.CurrentCulture, DateTimeStyles.AllowWhiteSpaces, out d)
                || DateTime.TryParseExact(text, Regex.Replace(EditFormat.Pattern, "(?<![dM])([dM])\\1(?![dM])", "$1"), CultureInfo.CurrentCulture, DateTimeStyles.AllowWhiteSpaces, out d)
                || DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.AllowWhiteSpaces, out d);
        }

        /// <summary>Takes the typed text as the value; text that is not a date brings the old value back.</summary>
        private void ParseText()
        {
            DateTime d;
            if (editor.Text.Trim() == "" && EmptyAsNull) Value = DBNull.Value;
            else if (TryParse(editor.Text, out d)) Value = d;
            else Refresh();
        }

        private void ShowCalendar()
        {
            if (popup == null || popup.IsDisposed)
            {
                calendar = new MonthCalendar();
                calendar.MaxSelectionCount = 1;
                calendar.DateSelected += (s, e) =>
                {
                    Value = e.Start.Date;
                    popup.Hide();
                    editor.Focus();
                };
                popup = new PopupForm(calendar);
            }
            if (Calendar.Font != null) calendar.Font = Calendar.Font;
            calendar.MinDate = Calendar.MinDate;
            calendar.MaxDate = Calendar.MaxDate;
            DateTime current = value is DateTime ? (DateTime)value : DateTime.Today;
            if (current >= calendar.MinDate && current <= calendar.MaxDate) calendar.SetDate(current);
            popup.ShowAt(this, calendar.GetPreferredSize(Size.Empty));
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            editor.Focus();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && popup != null) popup.Dispose();
            base.Dispose(disposing);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
