/*
 * Compares Revit lines for hashed collections, using LineUtils for equality and the text of both
 * end points for hashing.
 */
using Autodesk.Revit.DB;
using System.Collections.Generic;

namespace GarveNix.Geometry
{
    public class LineComparer : IEqualityComparer<Line>
    {
        public bool Equals(Line x, Line y)
        {
            return LineUtils.AreLinesEqual(x, y);
        }

        public int GetHashCode(Line obj)
        {
            try
            {
                return (
                    CurveUtils.GetEndPoint(obj, 0).ToString() +
                    CurveUtils.GetEndPoint(obj, 1).ToString()
                    ).GetHashCode();
            }
            catch
            {
            }
            // If reading either end point throws, the hash falls back to the line object's own
            // hash code.
            return obj.GetHashCode();
        }
    }
}
