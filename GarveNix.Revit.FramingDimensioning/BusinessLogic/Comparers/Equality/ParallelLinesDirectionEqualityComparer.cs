/*
 * Compares Revit lines only by their Direction vectors and hands both equality and hashing to a
 * ParallelVectorEqualityComparer, so lines can be grouped by direction in sets or dictionaries.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace GarveNix.Revit.FramingDimensioning.BusinessLogic.Comparers.Equality;

public class ParallelLinesDirectionEqualityComparer : IEqualityComparer<Line>
{
    IEqualityComparer<XYZ> _parallelVectorEqualityComparer;

    public ParallelLinesDirectionEqualityComparer()
    {
        Initialize();
    }

    public void Initialize()
    {
        _parallelVectorEqualityComparer = new ParallelVectorEqualityComparer();
    }

    public bool Equals(Line line1, Line line2)
    {
        return _parallelVectorEqualityComparer.Equals(line1.Direction, line2.Direction);
    }

    public int GetHashCode(Line line)
    {
        // Hashing the same Direction that Equals compares keeps the hash codes consistent with
        // Equals.
        return _parallelVectorEqualityComparer.GetHashCode(line.Direction);
    }
}
