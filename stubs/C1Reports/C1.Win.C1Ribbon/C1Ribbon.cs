// Stands in for the ribbon control (C1.Win.C1Ribbon.C1Ribbon) on Windows Forms: a
// bar docked at the top of its form with the quick-access items, the tab headers and the
// configuration items in one row, and the selected tab's groups with their items below.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace C1.Win.C1Ribbon
{
    /// <summary>
    /// Shows Tabs → Groups → Items. Clicking a tab header selects it, double-clicking folds the
    /// groups away (Minimized). A button's ShortcutKeys pressed anywhere on the form click it.
    /// </summary>
    public class C1Ribbon : Control, ISupportInitialize
    {
        /// <summary>
        /// Builds the ribbon out of ordinary Windows Forms panels and labels. UpdateLayout does
        /// nothing while BeginInit is open or a layout is already running. Otherwise it falls back
        /// to the first visible tab when none is selected, and raises SelectedTabChanged once
        /// layout ends. It lays out the header row: quick-access items from the left, then the tab
        /// headers, then the configuration items right-aligned. Below that it places the selected
        /// tab's visible groups side by side, and Sync leaves controls already in place, only
        /// adding or removing the difference. The height is 26 plus 22 × 3 + 18 + 10, which is 120
        /// pixels, or 26 when minimized. Shortcut keys are caught by hooking the host form's
        /// KeyDown with KeyPreview on, and the first visible, enabled button whose ShortcutKeys
        /// match is clicked, tool bar buttons before tab buttons.
        /// </summary>
        internal const int RowHeight = 22;
        private const int HeaderHeight = 26, CaptionHeight = 18;

        private readonly Panel header = new Panel { Dock = DockStyle.Top, Height = HeaderHeight };
        private readonly Panel body = new Panel { Dock = DockStyle.Fill };
        private readonly ToolTip toolTip = new ToolTip();
        private RibbonTab selectedTab;
        private bool minimized, initializing, updating;
        private Form form;

        public C1Ribbon()
        {
            Dock = DockStyle.Top;
            Tabs = new RibbonTabCollection(this, UpdateLayout);
            Qat = new RibbonQat { Owner = this };
            ConfigToolBar = new RibbonConfigToolBar { Owner = this };
            ToolTipSettings = new ToolTipSettings(toolTip);
            Controls.Add(body);
            Controls.Add(header);
            UpdateLayout();
        }

        public RibbonTabCollection Tabs { get; }
        public RibbonQat Qat { get; }
        public RibbonConfigToolBar ConfigToolBar { get; }
        public ToolTipSettings ToolTipSettings { get; }

        /// <summary>
        /// Kept only: the stand-in shows no key tips.
        /// </summary>
        public bool SupportsKeyTips { get; set; }

        /// <summary>
        /// True shows only the header row.
        /// </summary>
        public bool Minimized
        {
            get { return minimized; }
            set { minimized = value; UpdateLayout(); }
        }

        /// <summary>
        /// The tab whose groups show. The first tab added is selected; SelectedTabChanged comes
        /// after every change, once the tab's groups are shown.
        /// </summary>
        public RibbonTab SelectedTab
        {
            get { return selectedTab; }
            set
            {
                if (value == selectedTab || (value != null && !Tabs.Contains(value)))
                    return;
                selectedTab = value;
                UpdateLayout();
                OnSelectedTabChanged(EventArgs.Empty);
            }
        }

        public int SelectedTabIndex
        {
            get { return Tabs.IndexOf(selectedTab); }
            set { SelectedTab = value >= 0 && value < Tabs.Count ? Tabs[value] : null; }
        }

        public event EventHandler SelectedTabChanged;

        protected virtual void OnSelectedTabChanged(EventArgs e)
        {
            SelectedTabChanged?.Invoke(this, e);
        }

        public void BeginInit()
        {
            initializing = true;
        }

        public void EndInit()
        {
            initializing = false;
            UpdateLayout();
        }

        /// <summary>
        /// Places the header row and the selected tab's groups. Views already shown stay in
        /// place, so a hosted control keeps the focus.
        /// </summary>
        internal void UpdateLayout()
        {
            if (initializing || updating || IsDisposed)
                return;
            updating = true;
            bool selected = false;
            try
            {
                if (selectedTab != null && !Tabs.Contains(selectedTab))
                    selectedTab = null;
                if (selectedTab == null)
                {
                    selectedTab = Tabs.FirstOrDefault(t => t.Visible);
                    selected = selectedTab != null;
                }
                SuspendLayout();
                LayoutHeader();
                List<Control> groups = new List<Control>();
                if (!minimized && selectedTab != null)
                {
                    int x = 2;
                    foreach (RibbonGroup group in selectedTab.Groups.Where(g => g.Visible))
                    {
                        GroupPanel panel = group.Panel;
                        LayoutGroup(group, panel);
                        panel.Location = new Point(x, 2);
                        x += panel.Width + 2;
                        groups.Add(panel);
                    }
                }
                Sync(body, groups);
                body.Visible = !minimized;
                Height = HeaderHeight + (minimized ? 0 : RowHeight * 3 + CaptionHeight + 10);
                ResumeLayout();
            }
            finally
            {
                updating = false;
            }
            if (selected)
                OnSelectedTabChanged(EventArgs.Empty);
        }

        private void LayoutHeader()
        {
            List<Control> controls = new List<Control>();
            int x = 2;
            foreach (RibbonItem item in Qat.Items.Where(i => i.Visible && i.View != null))
                x += Place(item, true, x, controls) + 2;
            x += 6;
            foreach (RibbonTab tab in Tabs.Where(t => t.Visible))
            {
                TabHeader label = tab.Header;
                label.Text = tab.Text;
                label.Font = Font;
                label.BorderStyle = tab == selectedTab ? BorderStyle.FixedSingle : BorderStyle.None;
                label.BackColor = tab == selectedTab ? SystemColors.Window : Color.Transparent;
                label.Bounds = new Rectangle(x, 2, TextRenderer.MeasureText(tab.Text, Font).Width + 16, HeaderHeight - 2);
                toolTip.SetToolTip(label, StripTags(tab.ToolTip));
                x += label.Width + 2;
                controls.Add(label);
            }
            int right = Width - 2;
            foreach (RibbonItem item in ConfigToolBar.Items.Where(i => i.Visible && i.View != null).Reverse())
            {
                item.RefreshView(true);
                right -= item.Measure(true).Width;
                Place(item, true, right, controls);
                right -= 2;
            }
            Sync(header, controls);
        }

        /// <summary>
        /// Large items take a column of three rows; small ones stack three to a column. The caption
        /// goes beneath.
        /// </summary>
        private void LayoutGroup(RibbonGroup group, GroupPanel panel)
        {
            List<Control> controls = new List<Control> { panel.Caption };
            int x = 4, y = 2, columnWidth = 0;
            foreach (RibbonItem item in group.Items.Where(i => i.Visible && i.View != null))
            {
                item.View.Font = group.Font ?? Font;
                item.RefreshView(false);
                Size size = item.Measure(false);
                if (item.IsLarge || y + Math.Max(size.Height, RowHeight) > RowHeight * 3 + 2)
                {
                    x += columnWidth;
                    y = 2;
                    columnWidth = 0;
                }
                Place(item, false, x, controls);
                item.View.Top = y;
                columnWidth = Math.Max(columnWidth, size.Width + 2);
                y = item.IsLarge ? RowHeight * 3 + 2 : y + Math.Max(size.Height, RowHeight);
            }
            int width = Math.Max(x + columnWidth + 4, TextRenderer.MeasureText(group.Text, Font).Width + 12);
            panel.Caption.Text = group.Text;
            panel.Caption.Font = group.Font ?? Font;
            panel.Caption.Bounds = new Rectangle(0, RowHeight * 3 + 4, width, CaptionHeight);
            panel.Size = new Size(width, RowHeight * 3 + CaptionHeight + 6);
            Sync(panel, controls);
        }

        /// <summary>
        /// Sets an item's view at x (top 2), with its tip; returns its width.
        /// </summary>
        private int Place(RibbonItem item, bool compact, int x, List<Control> controls)
        {
            Control view = item.View;
            if (compact)
            {
                view.Font = Font;
                item.RefreshView(true);
            }
            Size size = item.Measure(compact);
            if (item is RibbonControlHost)
                view.Location = new Point(x, 2);
            else
                view.Bounds = new Rectangle(x, 2, size.Width, size.Height);
            toolTip.SetToolTip(view, StripTags(item.ToolTip));
            controls.Add(view);
            return size.Width;
        }

        /// <summary>
        /// Makes parent hold exactly the wanted controls, without removing those already there.
        /// </summary>
        private static void Sync(Control parent, List<Control> wanted)
        {
            foreach (Control child in parent.Controls.Cast<Control>().Where(c => !wanted.Contains(c)).ToList())
                parent.Controls.Remove(child);
            foreach (Control child in wanted.Where(c => c.Parent != parent))
                parent.Controls.Add(child);
        }

        private static string StripTags(string text)
        {
            return Regex.Replace(text ?? "", "<[^>]*>", "");
        }

        /// <summary>
        /// Every button of the ribbon that can be clicked now, tool bars first.
        /// </summary>
        private IEnumerable<RibbonButton> Buttons()
        {
            IEnumerable<RibbonItem> items = Qat.Items.Concat(ConfigToolBar.Items)
                .Concat(Tabs.Where(t => t.Visible).SelectMany(t => t.Groups).Where(g => g.Visible).SelectMany(g => g.Items));
            return items.OfType<RibbonButton>().Where(b => b.Visible && b.Enabled);
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            HookForm();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            HookForm();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            UpdateLayout();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            UpdateLayout();
        }

        /// <summary>
        /// Listens to the form's keys (KeyPreview on) for the buttons' shortcuts.
        /// </summary>
        private void HookForm()
        {
            Form found = FindForm();
            if (found == form)
                return;
            if (form != null)
                form.KeyDown -= FormKeyDown;
            form = found;
            if (form != null)
            {
                form.KeyPreview = true;
                form.KeyDown += FormKeyDown;
            }
        }

        private void FormKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Handled || e.KeyData == Keys.None)
                return;
            RibbonButton button = Buttons().FirstOrDefault(b => b.ShortcutKeys == e.KeyData);
            if (button == null)
                return;
            e.Handled = true;
            e.SuppressKeyPress = true;
            button.PerformClick();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (form != null)
                    form.KeyDown -= FormKeyDown;
                foreach (RibbonTab tab in Tabs)
                    tab.Dispose();
                Qat.Dispose();
                ConfigToolBar.Dispose();
                toolTip.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
