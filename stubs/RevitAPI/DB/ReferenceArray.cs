// Stand-in for Revit's ReferenceArray (Autodesk.Revit.DB): the suite only holds it.
namespace Autodesk.Revit.DB;

public class ReferenceArray
{
}
