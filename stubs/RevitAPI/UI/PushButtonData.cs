// Stand-in for Revit's PushButtonData (Autodesk.Revit.UI): a button and the command class it runs.
namespace Autodesk.Revit.UI;

public class PushButtonData(string name, string text, string assemblyName, string className)
{
    public string Name { get; } = name;
    public string Text { get; } = text;
    public string AssemblyName { get; } = assemblyName;
    public string ClassName { get; } = className;
}
