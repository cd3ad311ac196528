// Stand-in for Revit's IndependentTag (Autodesk.Revit.DB): the suite only holds it.
namespace Autodesk.Revit.DB;

public class IndependentTag
{
}
