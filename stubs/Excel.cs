// Stand-in for Excel's interop assembly (Microsoft.Office.Interop.Excel), which belongs to Excel
// itself: it only declares the namespace that Import.cs names in its using alias.
namespace Microsoft.Office.Interop.Excel
{
}
