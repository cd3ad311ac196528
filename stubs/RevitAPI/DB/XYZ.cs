// Stand-in for Revit's XYZ (Autodesk.Revit.DB): a point or vector in feet, computed for real.
using System;
using System.Globalization;

namespace Autodesk.Revit.DB;

public class XYZ
{
    internal const double Tolerance = 1e-9;

    public XYZ(double x, double y, double z)
    {
        X = x;
        Y = y;
        Z = z;
    }

    public double X { get; }
    public double Y { get; }
    public double Z { get; }

    public static XYZ Zero => new(0, 0, 0);
    public static XYZ BasisZ => new(0, 0, 1);

    public static XYZ operator +(XYZ left, XYZ right) => new(left.X + right.X, left.Y + right.Y, left.Z + right.Z);
    public static XYZ operator -(XYZ left, XYZ right) => new(left.X - right.X, left.Y - right.Y, left.Z - right.Z);
    public static XYZ operator -(XYZ vector) => new(-vector.X, -vector.Y, -vector.Z);
    public static XYZ operator *(XYZ vector, double value) => new(vector.X * value, vector.Y * value, vector.Z * value);
    public static XYZ operator *(double value, XYZ vector) => vector * value;

    public double GetLength() => Math.Sqrt(DotProduct(this));

    /// <summary>The unit vector of the same direction; the zero vector stays zero.</summary>
    public XYZ Normalize()
    {
        var length = GetLength();
        return length < Tolerance ? Zero : this * (1 / length);
    }

    public double DotProduct(XYZ source) => X * source.X + Y * source.Y + Z * source.Z;

    public XYZ CrossProduct(XYZ source) =>
        new(Y * source.Z - Z * source.Y, Z * source.X - X * source.Z, X * source.Y - Y * source.X);

    /// <summary>The angle between the two vectors in radians, from 0 to π.</summary>
    public double AngleTo(XYZ source) => Math.Atan2(CrossProduct(source).GetLength(), DotProduct(source));

    public double DistanceTo(XYZ source) => (this - source).GetLength();

    public bool IsAlmostEqualTo(XYZ source) => DistanceTo(source) < Tolerance;

    public override string ToString() =>
        string.Format(CultureInfo.InvariantCulture, "({0:F9}, {1:F9}, {2:F9})", X, Y, Z);
}
