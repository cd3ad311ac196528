// Stand-in for Revit's Dimension (Autodesk.Revit.DB): the suite only holds it.
namespace Autodesk.Revit.DB;

public class Dimension
{
}
