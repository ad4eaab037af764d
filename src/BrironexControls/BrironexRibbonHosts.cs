using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1List;
using C1.Win.C1Ribbon;

namespace BrironexControls
{
    /// <summary>
    /// A caption and a control side by side, as one ribbon item: Controls[0] is the caption,
    /// Controls[1] the control.
    /// </summary>
    public class LabelledRibbonControl : Panel
    {
        private readonly BrironexLabel lblCaption;
        private int labelWidth = 60;
        private int controlWidth = 100;

        public LabelledRibbonControl()
        {
            lblCaption = new BrironexLabel();
            lblCaption.AutoSize = false;
            lblCaption.TextAlign = ContentAlignment.MiddleLeft;
            Controls.Add(lblCaption);
            Height = 21;
        }

        /// <summary>
        /// Sets the caption and the widths of the caption and the control.
        /// </summary>
        public void SetLayout(string Label, int LabelWidth, int ControlWidth)
        {
            lblCaption.Text = Label;
            labelWidth = Math.Max(0, LabelWidth);
            controlWidth = Math.Max(0, ControlWidth);
            Width = labelWidth + controlWidth;
            PerformLayout();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            lblCaption.SetBounds(0, 0, labelWidth, Height);
            if (Controls.Count > 1)
                Controls[1].SetBounds(labelWidth, 0, Math.Max(0, Width - labelWidth), Controls[1].Height);
        }
    }

    /// <summary>
    /// Caption and combo of a BrironexComboBoxHost. The host's subclass adds its own combo; a host
    /// that adds none gets a plain BrironexComboBox.
    /// </summary>
    public class ComboBoxRibbon : LabelledRibbonControl
    {
        public BrironexComboBox ComboBox
        {
            get
            {
                if (Controls.Count < 2)
                    Controls.Add(new BrironexComboBox());
                return (BrironexComboBox)Controls[1];
            }
        }
    }

    /// <summary>
    /// Caption and text box of a BrironexTextBoxHost.
    /// </summary>
    public class TextBoxRibbon : LabelledRibbonControl
    {
        public TextBoxRibbon()
        {
            TextBox = new BrironexTextBox();
            Controls.Add(TextBox);
        }

        public BrironexTextBox TextBox { get; }
    }

    /// <summary>
    /// Ribbon item with a caption and a combo (a ComboBoxRibbon).
    /// </summary>
    public class BrironexComboBoxHost : RibbonControlHost
    {
        /// <summary>
        /// Whether the chosen value is kept with the report's settings; set by SetProperties.
        /// </summary>
        public bool IsSave;

        public BrironexComboBoxHost() : base(new ComboBoxRibbon())
        {
        }

        private BrironexComboBox Combo
        {
            get { return ((ComboBoxRibbon)Control).ComboBox; }
        }

        public void SetProperties(string Name, string Label, int LabelWidth, int ComboBoxWidth, bool Visible)
        {
            SetProperties(Name, Label, LabelWidth, ComboBoxWidth, Visible, 0);
        }

        /// <summary>
        /// Names the item, sets the caption and widths; DropDownWidth is the width of the open
        /// list (0: the combo's width).
        /// </summary>
        public void SetProperties(string Name, string Label, int LabelWidth, int ComboBoxWidth, bool Visible, int DropDownWidth)
        {
            this.Name = Name;
            Control.Name = Name;
            Combo.DropDownWidth = DropDownWidth;
            ((ComboBoxRibbon)Control).SetLayout(Label, LabelWidth, ComboBoxWidth);
            this.Visible = Visible;
            IsSave = true;
            Width = Control.Width;
        }

        /// <summary>
        /// The chosen value; hosts with more to report override it.
        /// </summary>
        public virtual object[] GetSelectedValues()
        {
            return new object[] { Combo.SelectedValue };
        }

        public DataTable Datasource
        {
            get { return Combo.DataSource as DataTable; }
            set { Combo.DataSource = value; }
        }

        public string DisplayMember
        {
            get { return Combo.DisplayMember; }
            set { Combo.DisplayMember = value; }
        }

        public string ValueMember
        {
            get { return Combo.ValueMember; }
            set { Combo.ValueMember = value; }
        }

        public object SelectedValue
        {
            get { return Combo.SelectedValue; }
            set { Combo.SelectedValue = value; }
        }

        public SplitCollection Splits
        {
            get { return Combo.Splits; }
        }

        public C1DataColumnCollection Columns
        {
            get { return Combo.Columns; }
        }
    }

    /// <summary>
    /// Ribbon item showing a button: the one given, or a BrironexButton. Click comes when the
    /// button is clicked.
    /// </summary>
    public class BrironexButtonHost : RibbonControlHost
    {
        public event EventHandler Click;

        public BrironexButtonHost() : this(new BrironexButton())
        {
        }

        public BrironexButtonHost(Control Control) : base(Control)
        {
            Control.Click += (s, e) => Click?.Invoke(this, e);
        }

        /// <summary>
        /// Names the item and sets the button's caption.
        /// </summary>
        public void SetProperties(string Name, string Text, bool Visible)
        {
            this.Name = Name;
            this.Text = Text;
            Control.Text = Text;
            this.Visible = Visible;
        }

        /// <summary>
        /// What the button has chosen; the base has nothing, hosts override it.
        /// </summary>
        public virtual object[] GetSelectedValues()
        {
            return new object[0];
        }
    }

    /// <summary>
    /// Ribbon item with a caption and a BrironexTextBox (a TextBoxRibbon).
    /// </summary>
    public class BrironexTextBoxHost : RibbonControlHost
    {
        public BrironexTextBoxHost() : base(new TextBoxRibbon())
        {
        }

        /// <summary>
        /// Names the item, sets the caption and widths; MaxLength limits the text (0: no limit).
        /// </summary>
        public void SetProperties(string Name, string Label, int LabelWidth, int ControlWidth, bool Visible, int MaxLength)
        {
            this.Name = Name;
            Control.Name = Name;
            TextBoxRibbon ribbon = (TextBoxRibbon)Control;
            ribbon.TextBox.MaxLength = MaxLength > 0 ? MaxLength : 32767;
            ribbon.SetLayout(Label, LabelWidth, ControlWidth);
            this.Visible = Visible;
            Width = Control.Width;
        }
    }

    /// <summary>
    /// Ribbon item showing a BrironexCheckBox.
    /// </summary>
    public class BrironexCheckBoxHost : RibbonControlHost
    {
        public BrironexCheckBoxHost() : base(new BrironexCheckBox())
        {
        }

        /// <summary>
        /// Names the item and sets the caption; Width sets the check box's width (0: its own).
        /// </summary>
        public void SetProperties(string Name, string Text, bool Visible, int Width)
        {
            this.Name = Name;
            this.Text = Text;
            Control.Text = Text;
            this.Visible = Visible;
            if (Width > 0)
                this.Width = Width;
        }
    }
}
