// Stand-in for Revit's Grid (Autodesk.Revit.DB).
namespace Autodesk.Revit.DB;

public class Grid : Element
{
    public Grid(Document document, Line curve) : base(document, BuiltInCategory.OST_Grids)
    {
        Curve = curve;
    }

    public Curve Curve { get; }
}
