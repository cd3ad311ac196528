// Stand-in for Revit's FamilyInstance (Autodesk.Revit.DB): an instance placed along a line, such as a beam.
namespace Autodesk.Revit.DB;

public class FamilyInstance : Element
{
    public FamilyInstance(Document document, FamilySymbol symbol, Line line) : base(document, (BuiltInCategory)symbol.Category.Id.Value)
    {
        Symbol = symbol;
        Location = new LocationCurve(line);
    }

    public FamilySymbol Symbol { get; }
}
