// Stand-in for Revit's SetComparisonResult (Autodesk.Revit.DB).
namespace Autodesk.Revit.DB;

public enum SetComparisonResult
{
    Disjoint,
    Overlap,
    Subset,
    Superset,
    Equal
}
