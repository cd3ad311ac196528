// Stand-in for Revit's UIApplication (Autodesk.Revit.UI); the host sets the active document.
namespace Autodesk.Revit.UI;

public class UIApplication
{
    public UIApplication(ApplicationServices.Application application)
    {
        Application = application;
    }

    public ApplicationServices.Application Application { get; }

    public UIDocument ActiveUIDocument { get; set; }
}
