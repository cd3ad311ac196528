using System.Linq;
using Autodesk.Revit.DB;
using GarveNix.Revit.FramingDimensioning.BusinessLogic.Comparers.Equality;
using GarveNix.Revit.FramingDimensioning.BusinessLogic.Measure;
using GarveNix.Revit.FramingDimensioning.BusinessLogic.Measure.Enums;
using Xunit;

namespace GarveNix.Tests;

public class FramingDimensioningTests
{
    [Fact]
    public void ParallelLinesAreEqualWhicheverWayTheyPoint()
    {
        var comparer = new ParallelLinesDirectionEqualityComparer();
        var along = Line.CreateBound(new XYZ(0, 0, 0), new XYZ(3, 4, 0));
        var back = Line.CreateBound(new XYZ(9, 9, 2), new XYZ(6, 5, 2));
        var across = Line.CreateBound(new XYZ(0, 0, 0), new XYZ(-4, 3, 0));

        Assert.True(comparer.Equals(along, back));
        Assert.Equal(comparer.GetHashCode(along), comparer.GetHashCode(back));
        Assert.False(comparer.Equals(along, across));
        Assert.Equal(2, new[] { along, back, across }.Distinct(comparer).Count());
    }

    [Fact]
    public void MoveToPutsTheMeasureLineThroughThePoint()
    {
        var measurement = new MeasurementBase { MeasureLine = Line.CreateBound(new XYZ(0, 0, 0), new XYZ(10, 0, 0)) };

        measurement.MoveTo(new XYZ(3, 4, 1));

        Assert.True(measurement.MeasureLine.GetEndPoint(0).IsAlmostEqualTo(new XYZ(0, 4, 1)));
        Assert.True(measurement.MeasureLine.GetEndPoint(1).IsAlmostEqualTo(new XYZ(10, 4, 1)));
    }

    [Fact]
    public void OnlySlopedFramingIsSloped()
    {
        Assert.False(new MeasurementBase().IsSlopedStrFraming());
        Assert.True(new MeasurementBase { MeasurementCategoryType = MeasurementCategory.Sloped }.IsSlopedStrFraming());
    }
}
