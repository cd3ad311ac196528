using Autodesk.Revit.DB;

namespace GarveNix.Geometry
{
    public static class CurveUtils
    {
        /// <summary>
        /// The start (0) or end (1) point; an unbound curve has none and throws.
        /// </summary>
        public static XYZ GetEndPoint(Curve curve, int index)
        {
            return curve.GetEndPoint(index);
        }
    }
}
