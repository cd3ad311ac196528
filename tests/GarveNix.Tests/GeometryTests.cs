using Autodesk.Revit.DB;
using GarveNix.Geometry;
using Xunit;

namespace GarveNix.Tests;

public class GeometryTests
{
    [Fact]
    public void LineComparerMatchesLinesByTheirEndsInOrder()
    {
        var comparer = new LineComparer();
        var start = new XYZ(1, 2, 0);
        var end = new XYZ(4, 6, 0);
        var line = Line.CreateBound(start, end);

        Assert.True(comparer.Equals(line, Line.CreateBound(start, end)));
        Assert.Equal(comparer.GetHashCode(line), comparer.GetHashCode(Line.CreateBound(start, end)));
        Assert.False(comparer.Equals(line, Line.CreateBound(end, start)));
        Assert.True(comparer.Equals(line.MakeLineUnbound(), Line.CreateUnbound(end, start - end)));
    }
}
