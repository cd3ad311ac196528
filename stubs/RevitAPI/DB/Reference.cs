// Stand-in for Revit's Reference (Autodesk.Revit.DB): the suite only holds it.
namespace Autodesk.Revit.DB;

public class Reference
{
}
