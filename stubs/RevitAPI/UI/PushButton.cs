// Stand-in for Revit's PushButton (Autodesk.Revit.UI).
namespace Autodesk.Revit.UI;

public class PushButton : RibbonItem
{
    internal PushButton(PushButtonData data)
    {
        Name = data.Name;
        ItemText = data.Text;
        AssemblyName = data.AssemblyName;
        ClassName = data.ClassName;
    }

    public string AssemblyName { get; }
    public string ClassName { get; }
}
