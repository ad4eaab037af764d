// Stands in for the namespace C1.Win.C1Report, which the tree names only in using lines. A
// namespace reaches other assemblies only through a type, hence this empty internal one.
namespace C1.Win.C1Report
{
    internal static class NamespaceMarker
    {
    }
}
