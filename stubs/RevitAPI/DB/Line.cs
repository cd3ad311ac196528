// Stand-in for Revit's Line (Autodesk.Revit.DB): bound and unbound straight lines, computed for real.
using System;
using System.Linq;

namespace Autodesk.Revit.DB;

public class Line : Curve
{
    private readonly double _length;

    private Line(XYZ origin, XYZ direction, double length, bool isBound)
    {
        Origin = origin;
        Direction = direction;
        _length = length;
        IsBound = isBound;
    }

    /// <summary>For a bound line its start point.</summary>
    public XYZ Origin { get; }

    /// <summary>The unit vector from the start toward the end.</summary>
    public XYZ Direction { get; }

    public override bool IsBound { get; }

    public static Line CreateBound(XYZ endpoint1, XYZ endpoint2)
    {
        var length = endpoint1.DistanceTo(endpoint2);
        if (length < XYZ.Tolerance)
            throw new ArgumentException("The curve is too short.");
        return new Line(endpoint1, (endpoint2 - endpoint1).Normalize(), length, true);
    }

    public static Line CreateUnbound(XYZ origin, XYZ direction) => new(origin, direction.Normalize(), 0, false);

    public override XYZ GetEndPoint(int index)
    {
        if (!IsBound)
            throw new InvalidOperationException("An unbound line has no end points.");
        return index switch
        {
            0 => Origin,
            1 => At(_length),
            _ => throw new ArgumentOutOfRangeException(nameof(index))
        };
    }

    /// <summary>The nearest point of the line; a bound line gives no point beyond its ends.</summary>
    public override IntersectionResult Project(XYZ point)
    {
        var parameter = ParameterOf(point);
        if (IsBound)
            parameter = Math.Max(0, Math.Min(_length, parameter));
        return new IntersectionResult(At(parameter));
    }

    /// <summary>
    /// Disjoint: no common point. Overlap: they cross or touch; the common points are in the results.
    /// Equal: the same line. Subset: this line lies within the other. Superset: this line holds the other.
    /// </summary>
    public override SetComparisonResult Intersect(Curve curve, out IntersectionResultArray resultArray)
    {
        resultArray = null;
        var other = (Line)curve;
        var cross = Direction.CrossProduct(other.Direction);
        var offset = other.Origin - Origin;

        if (cross.GetLength() < XYZ.Tolerance)
        {
            if (offset.CrossProduct(Direction).GetLength() > XYZ.Tolerance)
                return SetComparisonResult.Disjoint;

            // Collinear: both lines are compared as ranges of this line's parameter.
            var (start, end) = IsBound ? (0.0, _length) : (double.NegativeInfinity, double.PositiveInfinity);
            var (otherStart, otherEnd) = other.IsBound
                ? (Math.Min(ParameterOf(other.Origin), ParameterOf(other.GetEndPoint(1))), Math.Max(ParameterOf(other.Origin), ParameterOf(other.GetEndPoint(1))))
                : (double.NegativeInfinity, double.PositiveInfinity);
            var low = Math.Max(start, otherStart);
            var high = Math.Min(end, otherEnd);
            if (low > high + XYZ.Tolerance)
                return SetComparisonResult.Disjoint;
            var holdsOther = start <= otherStart + XYZ.Tolerance && otherEnd <= end + XYZ.Tolerance;
            var withinOther = otherStart <= start + XYZ.Tolerance && end <= otherEnd + XYZ.Tolerance;
            if (holdsOther && withinOther)
                return SetComparisonResult.Equal;
            if (withinOther)
                return SetComparisonResult.Subset;
            if (holdsOther)
                return SetComparisonResult.Superset;
            resultArray = new IntersectionResultArray(new[] { low, high }.Distinct().Select(p => new IntersectionResult(At(p))));
            return SetComparisonResult.Overlap;
        }

        if (Math.Abs(offset.DotProduct(cross.Normalize())) > XYZ.Tolerance)
            return SetComparisonResult.Disjoint;

        var squared = cross.DotProduct(cross);
        var parameter = offset.CrossProduct(other.Direction).DotProduct(cross) / squared;
        var otherParameter = offset.CrossProduct(Direction).DotProduct(cross) / squared;
        if (!Contains(parameter) || !other.Contains(otherParameter))
            return SetComparisonResult.Disjoint;
        resultArray = new IntersectionResultArray(new[] { new IntersectionResult(At(parameter)) });
        return SetComparisonResult.Overlap;
    }

    private double ParameterOf(XYZ point) => (point - Origin).DotProduct(Direction);

    private XYZ At(double parameter) => Origin + Direction * parameter;

    private bool Contains(double parameter) =>
        !IsBound || (parameter >= -XYZ.Tolerance && parameter <= _length + XYZ.Tolerance);
}
