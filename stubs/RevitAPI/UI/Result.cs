// Stand-in for Revit's Result (Autodesk.Revit.UI).
namespace Autodesk.Revit.UI;

public enum Result
{
    Failed = -1,
    Succeeded = 0,
    Cancelled = 1
}
