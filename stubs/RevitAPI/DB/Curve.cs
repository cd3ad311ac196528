// Stand-in for Revit's Curve (Autodesk.Revit.DB): the base of the stand-in's lines.
namespace Autodesk.Revit.DB;

public abstract class Curve
{
    public abstract bool IsBound { get; }

    public abstract XYZ GetEndPoint(int index);

    public abstract IntersectionResult Project(XYZ point);

    public abstract SetComparisonResult Intersect(Curve curve, out IntersectionResultArray resultArray);
}
