namespace Trekker07.Windows_Classes
{
    /// <summary>
    /// Named only by the Version alias of frmPrintOptionWindow (which keeps System.Version out of
    /// that file); no member of it is used in the program.
    /// </summary>
    public static class Version
    {
    }
}
