using Autodesk.Revit.DB;

namespace GarveNix.Geometry.Extensions
{
    public static class LineExtensions
    {
        /// <summary>
        /// The line moved parallel to itself so that it passes through the point.
        /// </summary>
        public static Line MoveTo(this Line line, XYZ point)
        {
            return line.MoveLine(point - line.MakeLineUnbound().GetPointProjected(point));
        }
    }
}
