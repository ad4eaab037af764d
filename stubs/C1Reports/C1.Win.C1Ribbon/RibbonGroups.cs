// Stands in for the containers of the ribbon (C1.Win.C1Ribbon: RibbonTab,
// RibbonGroup, the quick-access and configuration tool bars and their item collections).
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1Ribbon
{
    /// <summary>
    /// Items, groups or tabs of their owner; adding one makes the owner its parent and lays the
    /// ribbon out again.
    /// </summary>
    public class RibbonCollection<T> : Collection<T> where T : RibbonItem
    {
        private readonly object owner;
        private readonly Action changed;

        internal RibbonCollection(object owner, Action changed)
        {
            this.owner = owner;
            this.changed = changed;
        }

        protected override void InsertItem(int index, T item)
        {
            item.Owner = owner;
            base.InsertItem(index, item);
            changed();
        }

        protected override void SetItem(int index, T item)
        {
            Release(this[index]);
            item.Owner = owner;
            base.SetItem(index, item);
            changed();
        }

        protected override void RemoveItem(int index)
        {
            Release(this[index]);
            base.RemoveItem(index);
            changed();
        }

        protected override void ClearItems()
        {
            foreach (T item in this)
                Release(item);
            base.ClearItems();
            changed();
        }

        private void Release(T item)
        {
            if (item.Owner == owner)
                item.Owner = null;
        }
    }

    public class RibbonItemCollection : RibbonCollection<RibbonItem>
    {
        internal RibbonItemCollection(object owner, Action changed) : base(owner, changed)
        {
        }
    }

    public class RibbonGroupCollection : RibbonCollection<RibbonGroup>
    {
        internal RibbonGroupCollection(object owner, Action changed) : base(owner, changed)
        {
        }
    }

    public class RibbonTabCollection : RibbonCollection<RibbonTab>
    {
        internal RibbonTabCollection(object owner, Action changed) : base(owner, changed)
        {
        }
    }

    /// <summary>
    /// A captioned block of items in a tab. Text is the caption under the items; Font, when
    /// set, is the items' font.
    /// </summary>
    public class RibbonGroup : RibbonItem
    {
        private Font font;
        private GroupPanel panel;

        public RibbonGroup()
        {
            Items = new RibbonItemCollection(this, Changed);
        }

        public RibbonItemCollection Items { get; }

        public Font Font
        {
            get { return font; }
            set { font = value; Changed(); }
        }

        internal GroupPanel Panel
        {
            get { return panel ?? (panel = new GroupPanel()); }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (RibbonItem item in Items)
                    item.Dispose();
                panel?.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// A page of the ribbon: its Text is the header, its groups show while it is selected.
    /// </summary>
    public class RibbonTab : RibbonItem
    {
        private TabHeader header;

        public RibbonTab()
        {
            Groups = new RibbonGroupCollection(this, Changed);
        }

        public RibbonGroupCollection Groups { get; }

        internal TabHeader Header
        {
            get { return header ?? (header = new TabHeader(this)); }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (RibbonGroup group in Groups)
                    group.Dispose();
                header?.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// The quick-access tool bar, left of the tab headers; its items show as small buttons.
    /// </summary>
    public class RibbonQat : RibbonGroup
    {
    }

    /// <summary>
    /// The configuration tool bar, right of the tab headers; its items show as small buttons.
    /// </summary>
    public class RibbonConfigToolBar : RibbonGroup
    {
    }

    /// <summary>
    /// A tab's header: clicking it or its access key (Alt with the character after '&amp;')
    /// selects the tab, double-clicking folds the ribbon.
    /// </summary>
    internal class TabHeader : Label
    {
        private readonly RibbonTab tab;

        public TabHeader(RibbonTab tab)
        {
            this.tab = tab;
            AutoSize = false;
            TextAlign = ContentAlignment.MiddleCenter;
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (tab.Ribbon != null)
                tab.Ribbon.SelectedTab = tab;
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            if (tab.Ribbon != null)
                tab.Ribbon.Minimized = !tab.Ribbon.Minimized;
        }

        protected override bool ProcessMnemonic(char charCode)
        {
            if (!IsMnemonic(charCode, Text) || tab.Ribbon == null || !tab.Visible)
                return false;
            tab.Ribbon.SelectedTab = tab;
            return true;
        }
    }

    /// <summary>
    /// Holds a group's item views and caption, with a separator line on its right.
    /// </summary>
    internal class GroupPanel : Panel
    {
        public GroupPanel()
        {
            Caption = new Label { AutoSize = false, TextAlign = ContentAlignment.MiddleCenter, ForeColor = SystemColors.GrayText };
            Controls.Add(Caption);
        }

        public Label Caption { get; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.DrawLine(SystemPens.ControlDark, Width - 1, 4, Width - 1, Height - 4);
        }
    }
}
