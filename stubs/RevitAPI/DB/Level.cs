// Stand-in for Revit's Level (Autodesk.Revit.DB).
namespace Autodesk.Revit.DB;

public class Level : Element
{
    public Level(Document document, double elevation) : base(document, BuiltInCategory.OST_Levels)
    {
        ProjectElevation = elevation;
    }

    public double ProjectElevation { get; }
}
