using Autodesk.Revit.DB;

namespace GarveNix.Geometry
{
    public static class ProjectionUtils
    {
        /// <summary>
        /// The point of the line nearest to the given point; on a bound line it is never beyond the
        /// ends.
        /// </summary>
        public static XYZ GetPointProjected(this Line line, XYZ point)
        {
            return line.Project(point).XYZPoint;
        }
    }
}
