// Stand-in for Revit's creation Application (Autodesk.Revit.Creation): the suite only hands it on.
namespace Autodesk.Revit.Creation;

public class Application
{
}
