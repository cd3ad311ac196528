// Stand-in for Revit's Floor (Autodesk.Revit.DB): a floor on its level; its offset is FLOOR_HEIGHTABOVELEVEL_PARAM.
namespace Autodesk.Revit.DB;

public class Floor : Element
{
    public Floor(Document document, Level level) : base(document, BuiltInCategory.OST_Floors)
    {
        LevelId = level.Id;
    }
}
