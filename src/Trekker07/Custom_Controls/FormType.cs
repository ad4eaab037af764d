namespace Trekker07.Custom_Controls
{
    /// <summary>
    /// Rights IDs of party master forms, used as a picker's FormTag: the Print Transaction screen
    /// tags its vendor picker 204.
    /// </summary>
    public enum FormType
    {
        Vendor = 204
    }
}
