using Autodesk.Revit.DB;

namespace GarveNix.Geometry
{
    public static class LineUtils
    {
        /// <summary>
        /// Bound lines are equal when their start points and their end points coincide, so a reversed
        /// line is another line; unbound lines when they lie on one line.
        /// </summary>
        public static bool AreLinesEqual(this Line line1, Line line2)
        {
            if (line1.IsBound && line2.IsBound)
            {
                return line1.GetEndPoint(0).IsAlmostEqualTo(line2.GetEndPoint(0)) && line1.GetEndPoint(1).IsAlmostEqualTo(line2.GetEndPoint(1));
            }
            return line1.Intersect(line2, out _) == SetComparisonResult.Equal;
        }

        /// <summary>
        /// The infinite line through the line, with its direction.
        /// </summary>
        public static Line MakeLineUnbound(this Line line)
        {
            return Line.CreateUnbound(line.Origin, line.Direction);
        }

        public static Line NewLineBound(XYZ startPoint, XYZ endPoint)
        {
            return Line.CreateBound(startPoint, endPoint);
        }

        public static XYZ GetLineMiddle(this Line line)
        {
            return 0.5 * (line.GetEndPoint(0) + line.GetEndPoint(1));
        }

        /// <summary>
        /// The line shifted by the vector, bound or unbound as it was.
        /// </summary>
        public static Line MoveLine(this Line line, XYZ vector)
        {
            if (!line.IsBound)
            {
                return Line.CreateUnbound(line.Origin + vector, line.Direction);
            }
            return Line.CreateBound(line.GetEndPoint(0) + vector, line.GetEndPoint(1) + vector);
        }
    }
}
