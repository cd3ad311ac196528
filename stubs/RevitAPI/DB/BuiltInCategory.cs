// Stand-in for Revit's BuiltInCategory (Autodesk.Revit.DB): the categories the suite's elements have.
namespace Autodesk.Revit.DB;

public enum BuiltInCategory
{
    OST_Walls = -2000011,
    OST_Floors = -2000032,
    OST_Grids = -2000220,
    OST_Levels = -2000240,
    OST_CLines = -2000530,
    OST_StructuralFraming = -2001320
}
