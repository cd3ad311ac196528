// Stand-in for Revit's RibbonItem (Autodesk.Revit.UI).
namespace Autodesk.Revit.UI;

public abstract class RibbonItem
{
    public string Name { get; protected set; }
    public string ItemText { get; protected set; }
}
