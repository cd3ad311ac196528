// Stand-in for the Ac.AppApi menu platform: one menu item and the command class it runs.
using System.Drawing;

namespace Ac.AppApi.v3_0_2.Models.Menu;

public class DockableMenuItem(string name, string text, string assemblyPath, string className, Image image = null)
{
    public string Name { get; } = name;
    public string Text { get; } = text;
    public string AssemblyPath { get; } = assemblyPath;
    public string ClassName { get; } = className;
    public Image Image { get; } = image;
    public bool Enabled { get; set; } = true;
}
