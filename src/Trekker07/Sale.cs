// Trekker07.Sale holds the sales screens (e.g. the customer attribute master named by
// ddCustAttribute's FormInfo); none of them is part of the program, but ddCustAttrCatg and
// ddCustAttribute name the namespace in a using line.
namespace Trekker07.Sale
{
}
