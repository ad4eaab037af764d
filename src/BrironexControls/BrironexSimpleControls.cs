/*
 * Wraps ten standard Windows Forms controls and the tool-tip component under the library's names,
 * adding no behaviour beyond constructors. Each container constructor except BrironexToolTip's
 * calls container.Add(this) itself. BrironexToolTip passes the container to ToolTip's own
 * constructor, which registers the component there. When the container is a
 * System.ComponentModel.Container, disposing it also disposes every control added to it this way.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BrironexControls
{
    // The library's plain controls: the standard control under the library's name, with the
    // constructors the designer code calls; (IContainer) adds the control to the container.

    public class BrironexLabel : Label
    {
        public BrironexLabel()
        {
        }

        public BrironexLabel(IContainer container)
        {
            // A null container fails here with a NullReferenceException, and so does every sibling
            // constructor below that calls Add.
            container.Add(this);
        }
    }

    public class BrironexCheckBox : CheckBox
    {
        public BrironexCheckBox()
        {
        }

        public BrironexCheckBox(IContainer container)
        {
            container.Add(this);
        }
    }

    public class BrironexRadioButton : RadioButton
    {
        public BrironexRadioButton()
        {
        }

        public BrironexRadioButton(IContainer container)
        {
            container.Add(this);
        }

        /// <summary>
        /// Builds a placed button in one call; the caller still adds it to its parent.
        /// </summary>
        public BrironexRadioButton(IContainer container, int x, int y, int width, int height, string Text, string Name, int TabIndex, bool TabStop, bool Checked)
        {
            container.Add(this);
            // The button has no parent yet, so x and y only take effect as a position once the
            // caller puts it in a parent's Controls.
            this.Location = new Point(x, y);
            this.Size = new Size(width, height);
            this.Text = Text;
            this.Name = Name;
            this.TabIndex = TabIndex;
            this.TabStop = TabStop;
            // Checked is set while the button has no parent, so checking it cannot clear another
            // radio button of a group in this call.
            this.Checked = Checked;
        }
    }

    public class BrironexGroupBox : GroupBox
    {
        public BrironexGroupBox()
        {
        }

        public BrironexGroupBox(IContainer container)
        {
            container.Add(this);
        }
    }

    public class BrironexPanel : Panel
    {
        public BrironexPanel()
        {
        }

        public BrironexPanel(IContainer container)
        {
            container.Add(this);
        }
    }

    public class BrironexTreeView : TreeView
    {
        public BrironexTreeView()
        {
        }

        public BrironexTreeView(IContainer container)
        {
            container.Add(this);
        }
    }

    public class BrironexRichTextBox : RichTextBox
    {
        public BrironexRichTextBox()
        {
        }

        public BrironexRichTextBox(IContainer container)
        {
            container.Add(this);
        }
    }

    public class BrironexCheckedListBox : CheckedListBox
    {
        public BrironexCheckedListBox()
        {
        }

        public BrironexCheckedListBox(IContainer container)
        {
            container.Add(this);
        }
    }

    public class BrironexListBox : ListBox
    {
        public BrironexListBox()
        {
        }

        public BrironexListBox(IContainer container)
        {
            container.Add(this);
        }
    }

    public class BrironexToolTip : ToolTip
    {
        public BrironexToolTip()
        {
        }

        /// <summary>
        /// ToolTip's container constructor adds the tool tip to the container itself, so no Add
        /// call is made here, unlike the controls above.
        /// </summary>
        public BrironexToolTip(IContainer container) : base(container)
        {
        }
    }

    /// <summary>
    /// Base of the program's user controls.
    /// </summary>
    public class BrironexUserControl : UserControl
    {
        public BrironexUserControl()
        {
        }
    }
}
