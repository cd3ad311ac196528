// Stand-in for Revit's Category (Autodesk.Revit.DB): its Id is the built-in category's number.
namespace Autodesk.Revit.DB;

public class Category
{
    internal Category(BuiltInCategory category)
    {
        Id = new ElementId((long)category);
    }

    public ElementId Id { get; }
}
