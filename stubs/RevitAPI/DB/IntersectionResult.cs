// Stand-in for Revit's IntersectionResult (Autodesk.Revit.DB): one point of a projection or intersection.
namespace Autodesk.Revit.DB;

public class IntersectionResult
{
    internal IntersectionResult(XYZ point)
    {
        XYZPoint = point;
    }

    public XYZ XYZPoint { get; }
}
