// Stand-in for Revit's FamilySymbol (Autodesk.Revit.DB): a family type, such as a beam section.
namespace Autodesk.Revit.DB;

public class FamilySymbol : Element
{
    public FamilySymbol(Document document, BuiltInCategory category) : base(document, category)
    {
    }
}
