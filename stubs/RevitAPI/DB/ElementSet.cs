// Stand-in for Revit's ElementSet (Autodesk.Revit.DB): the suite only holds it.
namespace Autodesk.Revit.DB;

public class ElementSet
{
}
