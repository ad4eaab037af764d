// Stands in for the items of the ribbon (C1.Win.C1Ribbon: RibbonItem, RibbonButton,
// RibbonToggleButton, RibbonControlHost). Each item is shown through a Windows Forms control the
// ribbon places in its group: a flat button, a toggle (check box drawn as a button) or the hosted
// control itself.
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace C1.Win.C1Ribbon
{
    /// <summary>
    /// Base of everything the ribbon shows. Changing what an item looks like lays the ribbon out
    /// again.
    /// </summary>
    public class RibbonItem : Component
    {
        private string text = "", toolTip = "";
        private bool enabled = true, visible = true;
        private Control view;

        public string Name { get; set; } = "";
        public object Tag { get; set; }
        public string Description { get; set; }

        public string Text
        {
            get { return text; }
            set { text = value ?? ""; Changed(); }
        }

        /// <summary>
        /// Tip text; markup such as &lt;i&gt;&lt;u&gt; is dropped when shown.
        /// </summary>
        public string ToolTip
        {
            get { return toolTip; }
            set { toolTip = value ?? ""; Changed(); }
        }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; Changed(); }
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; Changed(); }
        }

        /// <summary>
        /// Scales images larger than the item's image size down to it.
        /// </summary>
        public bool AllowImageScaling { get; set; }

        /// <summary>
        /// The group (or tool bar) holding the item.
        /// </summary>
        public RibbonGroup Group
        {
            get { return Owner as RibbonGroup; }
        }

        /// <summary>
        /// The ribbon control showing the item; its Parent is the form (owner of dialogs the item
        /// opens). Null while the item is on no ribbon.
        /// </summary>
        public Control OwnerControl
        {
            get { return Ribbon; }
        }

        internal object Owner { get; set; }

        internal C1Ribbon Ribbon
        {
            get { return Owner as C1Ribbon ?? (Owner as RibbonItem)?.Ribbon; }
        }

        /// <summary>
        /// The control showing the item (null when a host holds no control).
        /// </summary>
        internal virtual Control View
        {
            get { return view ?? (view = CreateView()); }
        }

        /// <summary>
        /// A large item takes a whole column of its group; small ones stack three high.
        /// </summary>
        internal virtual bool IsLarge
        {
            get { return false; }
        }

        internal virtual Control CreateView()
        {
            return new Label { AutoSize = false };
        }

        /// <summary>
        /// Brings the view up to date; compact is the small one-row look of the tool bars.
        /// </summary>
        internal virtual void RefreshView(bool compact)
        {
            View.Text = Text;
            View.Enabled = Enabled;
        }

        internal virtual Size Measure(bool compact)
        {
            return new Size(TextRenderer.MeasureText(Text, View.Font).Width + 10, C1Ribbon.RowHeight);
        }

        internal void Changed()
        {
            Ribbon?.UpdateLayout();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && view != null)
                view.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// A push button. Click comes when it is clicked, when PerformClick runs and when its
    /// ShortcutKeys are pressed on the ribbon's form.
    /// </summary>
    public class RibbonButton : RibbonItem
    {
        private Image largeImage, smallImage, shown, scaled;
        private TextImageRelation textImageRelation = TextImageRelation.ImageBeforeText;

        public Image LargeImage
        {
            get { return largeImage; }
            set { largeImage = value; Changed(); }
        }

        public Image SmallImage
        {
            get { return smallImage; }
            set { smallImage = value; Changed(); }
        }

        public TextImageRelation TextImageRelation
        {
            get { return textImageRelation; }
            set { textImageRelation = value; Changed(); }
        }

        public Keys ShortcutKeys { get; set; }
        public string ShortcutKeyDisplayString { get; set; }
        public bool AllowSelection { get; set; }
        public FontPadding FontPadding { get; set; }

        public event EventHandler Click;

        /// <summary>
        /// Raises Click when the button is enabled.
        /// </summary>
        public void PerformClick()
        {
            if (Enabled)
                OnClick(EventArgs.Empty);
        }

        protected virtual void OnClick(EventArgs e)
        {
            Click?.Invoke(this, e);
        }

        internal override bool IsLarge
        {
            get { return TextImageRelation == TextImageRelation.ImageAboveText; }
        }

        internal override Control CreateView()
        {
            ItemButton button = new ItemButton();
            button.Click += (s, e) => PerformClick();
            return button;
        }

        internal override void RefreshView(bool compact)
        {
            base.RefreshView(compact);
            ButtonBase button = (ButtonBase)View;
            bool large = IsLarge && !compact;
            Image image = large ? LargeImage ?? SmallImage : SmallImage ?? LargeImage;
            button.Image = Fit(image, large ? 32 : 16);
            button.Text = Text;
            button.TextImageRelation = large ? System.Windows.Forms.TextImageRelation.ImageAboveText
                : TextImageRelation == TextImageRelation.TextBeforeImage ? System.Windows.Forms.TextImageRelation.TextBeforeImage
                : System.Windows.Forms.TextImageRelation.ImageBeforeText;
            button.ImageAlign = large ? ContentAlignment.TopCenter : ContentAlignment.MiddleLeft;
            button.TextAlign = large ? ContentAlignment.BottomCenter : ContentAlignment.MiddleLeft;
        }

        internal override Size Measure(bool compact)
        {
            ButtonBase button = (ButtonBase)View;
            int textWidth = button.Text.Length == 0 ? 0 : TextRenderer.MeasureText(button.Text, button.Font).Width;
            int imageWidth = button.Image == null ? 0 : button.Image.Width;
            if (IsLarge && !compact)
                return new Size(Math.Max(textWidth, imageWidth) + 12, C1Ribbon.RowHeight * 3);
            return new Size(imageWidth + textWidth + (imageWidth > 0 && textWidth > 0 ? 14 : 10), C1Ribbon.RowHeight);
        }

        /// <summary>
        /// The image itself, or a copy scaled down to size when it is larger and scaling is on.
        /// </summary>
        private Image Fit(Image image, int size)
        {
            if (image == null || !AllowImageScaling || (image.Width <= size && image.Height <= size))
                return image;
            if (shown != image || scaled == null || scaled.Width != size)
            {
                scaled?.Dispose();
                scaled = new Bitmap(image, size, size);
                shown = image;
            }
            return scaled;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                scaled?.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// A button that stays pressed: a click (or its shortcut) flips Pressed, raises
    /// PressedChanged, then Click.
    /// </summary>
    public class RibbonToggleButton : RibbonButton
    {
        private bool pressed;

        public bool Pressed
        {
            get { return pressed; }
            set
            {
                if (pressed == value)
                    return;
                pressed = value;
                Changed();
                OnPressedChanged(EventArgs.Empty);
            }
        }

        public event EventHandler PressedChanged;

        protected virtual void OnPressedChanged(EventArgs e)
        {
            PressedChanged?.Invoke(this, e);
        }

        protected override void OnClick(EventArgs e)
        {
            Pressed = !Pressed;
            base.OnClick(e);
        }

        internal override Control CreateView()
        {
            ItemToggle toggle = new ItemToggle();
            toggle.Click += (s, e) => PerformClick();
            return toggle;
        }

        internal override void RefreshView(bool compact)
        {
            base.RefreshView(compact);
            CheckBox toggle = (CheckBox)View;
            toggle.Checked = Pressed;
            toggle.BackColor = Pressed ? ItemToggle.PressedColor : SystemColors.Control;
        }
    }

    /// <summary>
    /// Shows a Windows Forms control in a group. Width is the control's width; the control keeps
    /// its own height.
    /// </summary>
    public class RibbonControlHost : RibbonItem
    {
        private Control control;

        public RibbonControlHost()
        {
        }

        public RibbonControlHost(Control control)
        {
            Control = control;
        }

        public Control Control
        {
            get { return control; }
            set
            {
                if (control != null)
                    control.Paint -= ControlPaint;
                control = value;
                if (control != null)
                    control.Paint += ControlPaint;
                Changed();
            }
        }

        public int Width
        {
            get { return control == null ? 0 : control.Width; }
            set
            {
                if (control != null)
                    control.Width = value;
                Changed();
            }
        }

        /// <summary>
        /// Called after the hosted control paints.
        /// </summary>
        protected virtual void OnPaint(PaintEventArgs e)
        {
        }

        internal override bool IsLarge
        {
            get { return control != null && control.Height > C1Ribbon.RowHeight * 2; }
        }

        internal override Control View
        {
            get { return control; }
        }

        internal override void RefreshView(bool compact)
        {
            if (control != null)
                control.Enabled = Enabled;
        }

        internal override Size Measure(bool compact)
        {
            return control == null ? Size.Empty : control.Size;
        }

        private void ControlPaint(object sender, PaintEventArgs e)
        {
            OnPaint(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && control != null)
                control.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// Flat button that does not take the focus from the form's controls.
    /// </summary>
    internal class ItemButton : Button
    {
        public ItemButton()
        {
            SetStyle(ControlStyles.Selectable, false);
            TabStop = false;
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
        }
    }

    /// <summary>
    /// Flat two-state button for toggle items; its state follows the item's Pressed.
    /// </summary>
    internal class ItemToggle : CheckBox
    {
        public static readonly Color PressedColor = Color.FromArgb(255, 220, 140);

        public ItemToggle()
        {
            SetStyle(ControlStyles.Selectable, false);
            TabStop = false;
            AutoCheck = false;
            Appearance = Appearance.Button;
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
            FlatAppearance.CheckedBackColor = PressedColor;
        }
    }
}
