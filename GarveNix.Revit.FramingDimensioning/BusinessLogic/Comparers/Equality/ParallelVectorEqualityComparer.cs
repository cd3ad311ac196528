using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace GarveNix.Revit.FramingDimensioning.BusinessLogic.Comparers.Equality;

/// <summary>
/// Vectors are equal when they are parallel, pointing the same way or opposite ways.
/// </summary>
public class ParallelVectorEqualityComparer : IEqualityComparer<XYZ>
{
    private const double Tolerance = 1e-9;

    public bool Equals(XYZ vector1, XYZ vector2)
    {
        return vector1.Normalize().CrossProduct(vector2.Normalize()).GetLength() < Tolerance;
    }

    /// <summary>
    /// Both senses of a direction share a hash: the unit vector is first turned toward +X, else +Y,
    /// else +Z.
    /// </summary>
    public int GetHashCode(XYZ vector)
    {
        var direction = vector.Normalize();
        if (direction.X < -Tolerance || (Math.Abs(direction.X) <= Tolerance && (direction.Y < -Tolerance || (Math.Abs(direction.Y) <= Tolerance && direction.Z < 0))))
        {
            direction = -direction;
        }
        // Adding 0.0 turns a rounded -0 into 0, which hashes alike.
        return (Math.Round(direction.X, 6) + 0.0, Math.Round(direction.Y, 6) + 0.0, Math.Round(direction.Z, 6) + 0.0).GetHashCode();
    }
}
