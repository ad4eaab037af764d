// Stand-in for the format and calendar settings of the ComponentOne input controls (C1.Win.C1Input).
using System;
using System.Drawing;

namespace C1.Win.C1Input
{
    /// <summary>How a date is shown: CustomFormat uses the CustomFormat string.</summary>
    public enum FormatTypeEnum { DefaultFormat, ShortDate, LongDate, CustomFormat }

    /// <summary>Which format settings a FormatInfo takes from its control.</summary>
    [Flags]
    public enum FormatInfoInheritFlags { None = 0, FormatType = 1, CustomFormat = 2 }

    /// <summary>Buttons shown at the right of the box.</summary>
    [Flags]
    public enum DropDownControlButtonFlags { None = 0, UpDown = 1, DropDown = 2 }

    /// <summary>A format used for showing (DisplayFormat) or editing a value; Inherit names what comes from the control.</summary>
    public class FormatInfo
    {
        private readonly C1DateEdit owner;
        private FormatTypeEnum formatType;
        private string customFormat = "";
        private FormatInfoInheritFlags inherit = FormatInfoInheritFlags.FormatType | FormatInfoInheritFlags.CustomFormat;

        internal FormatInfo(C1DateEdit owner)
        {
            this.owner = owner;
        }

        public FormatTypeEnum FormatType { get { return formatType; } set { formatType = value; owner.Refresh(); } }
        public string CustomFormat { get { return customFormat; } set { customFormat = value ?? ""; owner.Refresh(); } }
        public FormatInfoInheritFlags Inherit { get { return inherit; } set { inherit = value; owner.Refresh(); } }

        /// <summary>The .NET format string this format gives, with what it inherits from the control.</summary>
        internal string Pattern
        {
            get
            {
                FormatTypeEnum type = (inherit & FormatInfoInheritFlags.FormatType) != 0 ? owner.FormatType : formatType;
                string custom = (inherit & FormatInfoInheritFlags.CustomFormat) != 0 ? owner.CustomFormat : customFormat;
                switch (type)
                {
                    case FormatTypeEnum.CustomFormat: return string.IsNullOrEmpty(custom) ? "d" : custom;
                    case FormatTypeEnum.LongDate: return "D";
                    default: return "d";
                }
            }
        }
    }

    /// <summary>The look and range of the drop-down calendar.</summary>
    public class CalendarInfo
    {
        public Font Font { get; set; }
        public Font TitleFont { get; set; }
        public Font DayNamesFont { get; set; }
        public int DayNameLength { get; set; }
        public Color BackColor { get; set; } = SystemColors.Window;
        public DateTime MinDate { get; set; } = new DateTime(1753, 1, 1);
        public DateTime MaxDate { get; set; } = new DateTime(9998, 12, 31);
    }
}
