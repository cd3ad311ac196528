// Stand-in for Revit's Location (Autodesk.Revit.DB).
namespace Autodesk.Revit.DB;

public abstract class Location
{
}
