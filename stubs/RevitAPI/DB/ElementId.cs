// Stand-in for Revit's ElementId (Autodesk.Revit.DB).
namespace Autodesk.Revit.DB;

public class ElementId
{
    public ElementId(long id)
    {
        Value = id;
    }

    public long Value { get; }

    public override bool Equals(object obj) => obj is ElementId other && other.Value == Value;

    public override int GetHashCode() => Value.GetHashCode();

    public override string ToString() => Value.ToString();
}
