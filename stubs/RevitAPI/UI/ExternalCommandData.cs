// Stand-in for Revit's ExternalCommandData (Autodesk.Revit.UI).
namespace Autodesk.Revit.UI;

public class ExternalCommandData
{
    public UIApplication Application { get; set; }
}
