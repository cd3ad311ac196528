// Stand-in for Revit's IExternalCommand (Autodesk.Revit.UI): what a button's command class implements.
using Autodesk.Revit.DB;

namespace Autodesk.Revit.UI;

public interface IExternalCommand
{
    Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements);
}
