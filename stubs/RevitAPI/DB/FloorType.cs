// Stand-in for Revit's FloorType (Autodesk.Revit.DB).
namespace Autodesk.Revit.DB;

public class FloorType : Element
{
    public FloorType(Document document, string name) : base(document, BuiltInCategory.OST_Floors)
    {
        Name = name;
    }
}
