// Stands in for small types of the ribbon (C1.Win.C1Ribbon) that designer code sets:
// TextImageRelation, FontPadding and ToolTipSettings.
using System.Windows.Forms;

namespace C1.Win.C1Ribbon
{
    /// <summary>
    /// Where a button's image sits; ImageAboveText makes a large button (a full-height column).
    /// </summary>
    public enum TextImageRelation
    {
        ImageBeforeText,
        ImageAboveText,
        TextBeforeImage
    }

    public enum FontPadding
    {
        Standard
    }

    /// <summary>
    /// The ribbon's tool tips (the items' ToolTip text without its markup tags).
    /// </summary>
    public class ToolTipSettings
    {
        private readonly ToolTip toolTip;

        internal ToolTipSettings(ToolTip toolTip)
        {
            this.toolTip = toolTip;
        }

        public bool Active
        {
            get { return toolTip.Active; }
            set { toolTip.Active = value; }
        }

        public bool IsBalloon
        {
            get { return toolTip.IsBalloon; }
            set { toolTip.IsBalloon = value; }
        }
    }
}
