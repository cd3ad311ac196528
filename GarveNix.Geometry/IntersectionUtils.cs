using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace GarveNix.Geometry
{
    public static class IntersectionUtils
    {
        /// <summary>
        /// The point where the two lines, bound or not, cross or touch; null where they do not meet in
        /// one point.
        /// </summary>
        public static XYZ GetLinesIntersectionPoint(this Line line1, Line line2)
        {
            List<XYZ> points = null;
            var result = GetIntersections(line1, line2, ref points);
            return result == SetComparisonResult.Overlap && points.Count == 1 ? points[0] : null;
        }

        /// <summary>
        /// How the first line lies against the second, with the common points in points (empty where
        /// there are none).
        /// </summary>
        public static SetComparisonResult GetIntersections(this Line line1, Line line2, ref List<XYZ> points)
        {
            var result = line1.Intersect(line2, out IntersectionResultArray results);
            points = new List<XYZ>();
            for (int i = 0; results != null && i < results.Size; i++)
            {
                points.Add(results.get_Item(i).XYZPoint);
            }
            return result;
        }
    }
}
