using System;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1Ribbon;

namespace BrironexControls
{
    /// <summary>
    /// Ribbon button built in one call: name, caption, the shortcut as shown ("Alt+N"), the
    /// tool tip and the keys that click it.
    /// </summary>
    public class BrironexRibbonButton : RibbonButton
    {
        public BrironexRibbonButton()
        {
        }

        public BrironexRibbonButton(string Name, string Text, string ShortcutText, string ToolTip, Keys ShortcutKeys)
        {
            this.Name = Name;
            this.Text = Text;
            this.ShortcutKeyDisplayString = ShortcutText;
            this.ToolTip = ToolTip;
            this.ShortcutKeys = ShortcutKeys;
        }

        public BrironexRibbonButton(string Name, string Text, string ShortcutText, string ToolTip, C1.Win.C1Ribbon.TextImageRelation TextImageRelation, Keys ShortcutKeys)
            : this(Name, Text, ShortcutText, ToolTip, ShortcutKeys)
        {
            this.TextImageRelation = TextImageRelation;
        }

        /// <summary>
        /// The shortcut as shown; while no ShortcutKeys are set, its text ("Ctrl+5") gives them.
        /// </summary>
        public new string ShortcutKeyDisplayString
        {
            get { return base.ShortcutKeyDisplayString; }
            set
            {
                base.ShortcutKeyDisplayString = value;
                if (ShortcutKeys == Keys.None)
                    ShortcutKeys = ParseShortcut(value);
            }
        }

        /// <summary>
        /// Turns a shortcut written as text ("Ctrl+Alt+C", "Shift+F5", "Alt+1") into keys;
        /// Keys.None when the text names no key.
        /// </summary>
        public static Keys ParseShortcut(string Shortcut)
        {
            Keys keys = Keys.None;
            Keys key = Keys.None;
            foreach (string part in (Shortcut ?? "").Split('+'))
            {
                string p = part.Trim();
                if (p.Equals("Ctrl", StringComparison.OrdinalIgnoreCase) || p.Equals("Control", StringComparison.OrdinalIgnoreCase))
                    keys |= Keys.Control;
                else if (p.Equals("Alt", StringComparison.OrdinalIgnoreCase))
                    keys |= Keys.Alt;
                else if (p.Equals("Shift", StringComparison.OrdinalIgnoreCase))
                    keys |= Keys.Shift;
                else if (p.Length == 1 && char.IsDigit(p[0]))
                    key = Keys.D0 + (p[0] - '0');
                else if (p.Length > 0 && !Enum.TryParse(p, true, out key))
                    return Keys.None;
            }
            return key == Keys.None ? Keys.None : keys | key;
        }
    }

    /// <summary>
    /// Ribbon toggle button built in one call; Tag keeps the field the button stands for, and the
    /// shortcut text ("Ctrl+Alt+R") gives the keys that toggle it.
    /// </summary>
    public class BrironexRibbonToggleButton : RibbonToggleButton
    {
        public BrironexRibbonToggleButton()
        {
        }

        public BrironexRibbonToggleButton(string Name, string Text, string Tag, string ShortcutText, string ToolTip, C1.Win.C1Ribbon.TextImageRelation TextImageRelation, Image SmallImage, Image LargeImage)
        {
            this.Name = Name;
            this.Text = Text;
            this.Tag = Tag;
            this.ShortcutKeyDisplayString = ShortcutText;
            this.ShortcutKeys = BrironexRibbonButton.ParseShortcut(ShortcutText);
            this.ToolTip = ToolTip;
            this.TextImageRelation = TextImageRelation;
            this.SmallImage = SmallImage;
            this.LargeImage = LargeImage;
        }
    }

    /// <summary>
    /// Captioned group of ribbon items.
    /// </summary>
    public class BrironexRibbonGroup : RibbonGroup
    {
        public BrironexRibbonGroup()
        {
        }

        public BrironexRibbonGroup(string Name, string Text)
        {
            this.Name = Name;
            this.Text = Text;
        }

        public FontPadding FontPadding { get; set; }
    }

    /// <summary>
    /// Page of the ribbon.
    /// </summary>
    public class BrironexRibbonTab : RibbonTab
    {
        public BrironexRibbonTab()
        {
        }
    }
}
