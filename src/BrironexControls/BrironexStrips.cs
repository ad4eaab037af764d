/*
 * Wraps the standard tool strip, strip button, status strip, context menu and menu item types
 * under the library's names. The only additions are constructors that set a name, text or size. As
 * with the plain controls, the container constructors call container.Add(this), except
 * BrironexContextMenuStrip's, which hands the container to ContextMenuStrip's own constructor.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BrironexControls
{
    // The library's tool strips, status strip and menus, with the constructors the code calls.

    public class BrironexToolStrip : ToolStrip
    {
        public BrironexToolStrip()
        {
        }
    }

    public class BrironexToolStripButton : ToolStripButton
    {
        public BrironexToolStripButton()
        {
        }

        public BrironexToolStripButton(IContainer container)
        {
            container.Add(this);
        }
    }

    public class BrironexStatusStrip : StatusStrip
    {
        public BrironexStatusStrip()
        {
        }

        public BrironexStatusStrip(IContainer container)
        {
            container.Add(this);
        }
    }

    public class BrironexContextMenuStrip : ContextMenuStrip
    {
        public BrironexContextMenuStrip()
        {
        }

        public BrironexContextMenuStrip(IContainer container) : base(container)
        {
        }

        public BrironexContextMenuStrip(IContainer container, string Name, int width, int height) : base(container)
        {
            this.Name = Name;
            this.Size = new Size(width, height);
        }
    }

    public class BrironexToolStripMenuItem : ToolStripMenuItem
    {
        public BrironexToolStripMenuItem()
        {
        }

        /// <summary>
        /// The item is added to no strip or container here; the caller places it in a menu's Items.
        /// </summary>
        public BrironexToolStripMenuItem(string Name, string Text, int width, int height)
        {
            this.Name = Name;
            this.Text = Text;
            this.Size = new Size(width, height);
        }
    }
}
