using System.Linq;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using GarveNix.Revit.SmartFloors.Common;
using GarveNix.Revit.SmartFloors.Functions;
using Xunit;

namespace GarveNix.Tests;

public class SmartFloorsLayoutTests
{
    private readonly Document _document = new(new Application(ProductType.Architecture));
    private readonly UIApplication _uiApp;
    private readonly Level _level;

    public SmartFloorsLayoutTests()
    {
        _uiApp = new UIApplication(_document.Application) { ActiveUIDocument = new UIDocument(_document) };
        _level = new Level(_document, 0);
    }

    private Wall NewWall(double x1, double y1, double x2, double y2)
    {
        var wall = new Wall(_document, Line.CreateBound(new XYZ(x1, y1, 0), new XYZ(x2, y2, 0)));
        wall.get_Parameter(BuiltInParameter.WALL_ATTR_WIDTH_PARAM).Set(0.3);
        return wall;
    }

    /// <summary>Walls 0.3 thick on a 10 by 6 rectangle, each bearing 0.1, and 1.2 wide panels.</summary>
    private InsertionSupportInformation Rectangle() => new()
    {
        baseSupport = NewWall(0, 0, 10, 0),
        endSupport = NewWall(0, 6, 10, 6),
        layoutBeginingSupport = NewWall(0, 0, 0, 6),
        layoutEndSupport = NewWall(10, 0, 10, 6),
        level = _level,
        baseImposition = 0.1,
        endImposition = 0.1,
        layoutBeginingImposition = 0.1,
        layoutEndImposition = 0.1,
        panelWidth = 1.2,
        precastFloorType = new FloorType(_document, "Precast"),
        castInPlaceFloorType = new FloorType(_document, "Cast in place")
    };

    [Fact]
    public void RectangleIsFilledWithPanelsAndAStripInTheMiddle()
    {
        var supports = Rectangle();
        var calculations = new LayoutDistributionCalculations();

        Assert.True(calculations.CalculateDistributionForWall(_uiApp, "middle", 0, supports, false, false, false));

        Assert.Equal(8, calculations.GetNumberOfFloorsToInsert);
        Assert.Equal(8, calculations.GetMaxNumberOfFloorsToInsert);
        Assert.Equal(9.9, calculations.GetLength, 9);
        Assert.Equal(0.3, calculations.GetHole, 9);
        var points = calculations.GetMidleLineLayoutPoints;
        Assert.Equal(9, points.Count);
        Assert.Equal(new[] { 0.05, 1.25, 2.45, 3.65, 4.85, 5.15, 6.35, 7.55, 8.75 }, points.Select(p => System.Math.Round(p.startPoint.X, 9)));
        Assert.All(points, p => Assert.Equal(3, p.startPoint.Y, 9));
        Assert.True(points[8].endPoint.IsAlmostEqualTo(new XYZ(9.95, 3, 0)));
        Assert.Same(supports.castInPlaceFloorType, points[4].floorType);
        Assert.All(points.Where((_, i) => i != 4), p => Assert.Same(supports.precastFloorType, p.floorType));
    }

    [Fact]
    public void SupportsInTheWrongOrderAreRefusedWithAMessage()
    {
        var supports = Rectangle();
        (supports.layoutBeginingSupport, supports.layoutEndSupport) = (supports.layoutEndSupport, supports.layoutBeginingSupport);
        var calculations = new LayoutDistributionCalculations();
        var result = true;

        Assert.Equal(1, Dialogs.Answer(() => result = calculations.CalculateDistributionForWall(_uiApp, "end", 0, supports, false, false, false)));

        Assert.False(result);
        Assert.False(calculations.GetOrderOK);
    }

    [Fact]
    public void ParallelSupportsAreAWrongSelection()
    {
        var supports = Rectangle();
        supports.layoutEndSupport = NewWall(0, 3, 10, 3);
        var calculations = new LayoutDistributionCalculations();
        var result = true;

        Assert.Equal(1, Dialogs.Answer(() => result = calculations.CalculateDistributionForWall(_uiApp, "end", 0, supports, false, false, false)));
        Assert.False(result);
        Assert.True(calculations._WrongSelection);
        Assert.Equal(0, Dialogs.Answer(() => result = calculations.CalculateDistributionForWall(_uiApp, "end", 0, supports, true, false, false)));
        Assert.False(result);
    }

    [Fact]
    public void SupportsOfEachKindBearFromTheirOwnLine()
    {
        var beamType = new FamilySymbol(_document, BuiltInCategory.OST_StructuralFraming);
        beamType.get_Parameter(BuiltInParameter.STRUCTURAL_SECTION_COMMON_WIDTH).Set(0.4);
        var supports = Rectangle();
        supports.baseSupport = new FamilyInstance(_document, beamType, Line.CreateBound(new XYZ(0, 0, 0), new XYZ(10, 0, 0)));
        supports.endSupport = new Grid(_document, Line.CreateBound(new XYZ(0, 6, 0), new XYZ(10, 6, 0)));
        supports.layoutBeginingSupport = new ReferencePlane(_document, new XYZ(0, 6, 0), new XYZ(0, 0, 0));
        var calculations = new LayoutDistributionCalculations();

        Assert.True(calculations.CalculateDistributionForWall(_uiApp, "start", 0, supports, false, false, false));

        var contour = calculations.GetFloorInformation;
        Assert.Equal(0.1, contour.baseLine.GetEndPoint(0).Y, 9);
        Assert.Equal(6.1, contour.endLine.GetEndPoint(0).Y, 9);
        Assert.Equal(-0.1, contour.layoutBeginingLine.GetEndPoint(0).X, 9);
        Assert.Equal(10.05, calculations.GetLength, 9);
        Assert.Same(supports.castInPlaceFloorType, calculations.GetMidleLineLayoutPoints[0].floorType);
    }

    [Fact]
    public void SlantedLayoutEndStopsAtItsNearerCorner()
    {
        var supports = Rectangle();
        supports.layoutEndSupport = NewWall(10, 0, 12, 6);
        var calculations = new LayoutDistributionCalculations();

        Assert.True(calculations.CalculateDistributionForWall(_uiApp, "end", 0, supports, false, false, false));

        Assert.True(calculations.GetParallel);
        Assert.False(calculations.GetTopShorter);
        Assert.Equal(0.05, calculations.GetLastPoint.Y, 9);
        Assert.Equal(calculations.GetLastPoint.X - 0.05, calculations.GetLength, 9);

        Assert.True(calculations.CalculateDistributionForWall(_uiApp, "end", 0, Rectangle(), false, false, false));
        Assert.True(calculations.GetTopShorter);
    }

    [Fact]
    public void ContourWithASideNormalThroughACornerIsRefused()
    {
        var supports = Rectangle();
        supports.endSupport = NewWall(5, 6, 12, 6);
        supports.layoutBeginingSupport = NewWall(0, 0, 5, 6);
        supports.layoutEndSupport = NewWall(10, 0, 12, 6);
        var calculations = new LayoutDistributionCalculations();
        var result = true;

        Assert.Equal(0, Dialogs.Answer(() => result = calculations.CalculateDistributionForWall(_uiApp, "end", 0, supports, false, false, false)));
        Assert.False(result);
    }

    private SmartFloor StoredFloor(InsertionSupportInformation supports) => new()
    {
        originalSupports =
        {
            originalBaseSupportId = supports.baseSupport.Id.Value,
            originalEndSupportId = supports.endSupport.Id.Value,
            originalLayoutBeginingId = supports.layoutBeginingSupport.Id.Value,
            originalLayoutEndId = supports.layoutEndSupport.Id.Value
        }
    };

    [Fact]
    public void RectangleHasSquareCornersAndItsSidesAtTheWallFaces()
    {
        var floor = new Floor(_document, _level);
        floor.get_Parameter(BuiltInParameter.FLOOR_HEIGHTABOVELEVEL_PARAM).Set(0.5);

        var information = LayoutDirectionCalculator.CalculateLayoutDirection(StoredFloor(Rectangle()), floor, _uiApp);

        Assert.Equal(90, information.baseFieldAngle, 9);
        Assert.Equal(90, information.endFieldAngle, 9);
        Assert.True(information.bas.GetEndPoint(0).IsAlmostEqualTo(new XYZ(0.15, 0.15, 0.5)));
        Assert.True(information.bas.GetEndPoint(1).IsAlmostEqualTo(new XYZ(9.85, 0.15, 0.5)));
        Assert.True(information.end.GetEndPoint(1).IsAlmostEqualTo(new XYZ(9.85, 5.85, 0.5)));
        Assert.True(information.direction.GetEndPoint(1).IsAlmostEqualTo(new XYZ(0.15, 5.85, 0.5)));
        Assert.True(information.field.GetEndPoint(0).IsAlmostEqualTo(new XYZ(9.85, 0.15, 0.5)));
        Assert.True(information.layoutDirection.IsAlmostEqualTo(new XYZ(1, 0, 0)));
        Assert.True(information.baseToSupportDir.IsAlmostEqualTo(new XYZ(0, 1, 0)));
        Assert.Equal(0.5, information.levelElevation);
    }

    [Fact]
    public void CutFloorTakesItsCurrentSupportAndOffset()
    {
        var floor = new Floor(_document, _level);
        var smartFloor = StoredFloor(Rectangle());
        smartFloor.floorGeneralInformation.cut = true;
        smartFloor.baseSupport = new BaseSupport { baseSupportId = NewWall(0, -1, 10, -1).Id.Value, baseSupportOffset = 0.5 };

        var information = LayoutDirectionCalculator.CalculateLayoutDirection(smartFloor, floor, _uiApp);

        Assert.Equal(-1.35, information.bas.GetEndPoint(0).Y, 9);
        Assert.Equal(-1.35, information.direction.GetEndPoint(0).Y, 9);
    }

    [Fact]
    public void MissingSupportGivesNullWithAMessage()
    {
        var smartFloor = StoredFloor(Rectangle());
        smartFloor.originalSupports.originalLayoutEndId = null;
        LayoutDirectionCalculator.MissingSupports = false;
        var information = new FloorInformation();

        Assert.Equal(1, Dialogs.Answer(() => information = LayoutDirectionCalculator.CalculateLayoutDirection(smartFloor, new Floor(_document, _level), _uiApp)));

        Assert.Null(information);
        Assert.True(LayoutDirectionCalculator.MissingSupports);
    }
}
