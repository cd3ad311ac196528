// Stand-in for Revit's IExternalApplication (Autodesk.Revit.UI): what an add-in's start class implements.
namespace Autodesk.Revit.UI;

public interface IExternalApplication
{
    Result OnStartup(UIControlledApplication application);

    Result OnShutdown(UIControlledApplication application);
}
