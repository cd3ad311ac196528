// Stand-in for Revit's Wall (Autodesk.Revit.DB): a wall along its location line; its width is WALL_ATTR_WIDTH_PARAM.
namespace Autodesk.Revit.DB;

public class Wall : Element
{
    public Wall(Document document, Line line) : base(document, BuiltInCategory.OST_Walls)
    {
        Location = new LocationCurve(line);
    }
}
