// Stands in for the namespace C1.C1Preview, which the tree names only in using lines. A namespace
// reaches other assemblies only through a type, hence this empty internal one.
namespace C1.C1Preview
{
    internal static class NamespaceMarker
    {
    }
}
