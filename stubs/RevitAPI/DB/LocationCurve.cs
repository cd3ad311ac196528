// Stand-in for Revit's LocationCurve (Autodesk.Revit.DB): an element placed along a curve.
namespace Autodesk.Revit.DB;

public class LocationCurve : Location
{
    internal LocationCurve(Curve curve)
    {
        Curve = curve;
    }

    public Curve Curve { get; }
}
