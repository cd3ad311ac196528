/*
 * Builds the outline of a floor layout from four support elements (base, end, layout beginning and
 * layout end) and returns it as a FloorInformation, or null when the supports cannot form a valid
 * outline. It picks each support id, takes that support's contour line at the floor's elevation,
 * and intersects the unbound lines to get four corners. It checks the corners and edges, gets a
 * move vector for each edge, shifts each contour line by its support's offset, and intersects the
 * shifted lines again. The final edges, two corner angles and the base and layout-beginning move
 * vectors go into the result. Every failure before the move-vector step hides the progress display
 * and shows a localized message before returning null; only the first three failures also set the
 * static MissingSupports flag.
 */
#region

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Ac.Mui;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using GarveNix.ElementUtils;
using GarveNix.Geometry;
using GarveNix.Revit.Extentions.Utilities;
using GarveNix.Revit.SmartFloors.Common;
using GarveNix.Utilities.Extensions;

#endregion

namespace GarveNix.Revit.SmartFloors.Functions;

/// <summary>
/// Has no instance state: the only method is static, and it shares results with callers through its
/// return value and the static MissingSupports flag.
/// </summary>
public class LayoutDirectionCalculator
{
    #region Variables

    /// <summary>
    /// Set to true when support ids are missing, when their elements cannot be found, or when a
    /// pair of supports gives no intersection point. Nothing in this class sets it back to false,
    /// so it stays true after a later successful run unless code elsewhere clears it.
    /// </summary>
    public static bool MissingSupports;

    #endregion

    #region Functions

    /// <summary>
    ///     Calculate layout direction
    /// </summary>
    public static FloorInformation CalculateLayoutDirection(SmartFloor _smartFloor, Floor smartFloorObject, UIApplication uiApp, bool calculationForNewSupport = false)
    {
        // Filled only after every check below has passed; any earlier exit returns null, so a
        // caller never gets a partly filled object.
        FloorInformation floorInformation = new FloorInformation();

        // The creation application is passed to the contour, move-vector and moved-line helpers
        // below. The application services object is passed by reference to the moved-line helper;
        // the UIDocument built here is used only to reach it.
        Document doc = uiApp.ActiveUIDocument.Document;
        UIDocument uidoc = new(doc);
        Autodesk.Revit.Creation.Application app = doc.Application.Create;
        Autodesk.Revit.ApplicationServices.Application App = uidoc.Application.Application;

        // Floor elevation is the level's project elevation plus the floor's height-above-level
        // offset. For example, a level at 10.0 and an offset of 0.5 give 10.5 in Revit internal
        // units. Each support's contour line is taken at this height, and the value is also stored
        // in the result.
        double smartFloorLevelOffset = ParameterUtilsAc.GetParameter(smartFloorObject, BuiltInParameter.FLOOR_HEIGHTABOVELEVEL_PARAM).AsDouble();

        double smartFloorElevation = LevelUtils.Level(smartFloorObject).ProjectElevation + smartFloorLevelOffset;

        // baseSupportId
        var baseSupportId = _smartFloor.originalSupports.originalBaseSupportId.Create();
        // endSupportId
        var endSupportId = _smartFloor.originalSupports.originalEndSupportId.Create();
        // layoutBeginingId
        var layoutBeginingId = _smartFloor.originalSupports.originalLayoutBeginingId.Create();
        // LayoutEndId
        var layoutEndId = _smartFloor.originalSupports.originalLayoutEndId.Create();

        // By default the ids come from the original supports. When the floor is cut, or when the
        // caller asks for a new-support calculation, each current support that is not null
        // replaces its original id; a null current support keeps the original. Both operands of
        // the non-short-circuit | are plain bools, so the result is the same as with ||.
        if (_smartFloor.floorGeneralInformation.cut | calculationForNewSupport)
        {
            if (_smartFloor.baseSupport != null)
            {
                // baseSupportId
                baseSupportId = _smartFloor.baseSupport.baseSupportId.Create();
            }
            if (_smartFloor.endSupport != null)
            {
                // endSupportId
                endSupportId = _smartFloor.endSupport.endSupportId.Create();
            }
            if (_smartFloor.layoutBeginingSupport != null)
            {
                // layoutBeginingId
                layoutBeginingId = _smartFloor.layoutBeginingSupport.layoutBeginingId.Create();
            }
            if (_smartFloor.layoutEndSupport != null)
            {
                // LayoutEndId
                layoutEndId = _smartFloor.layoutEndSupport.layoutEndId.Create();
            }
        }

        // All four ids are needed to close the four-sided outline, so any one missing stops the
        // calculation.
        if (baseSupportId == null || endSupportId == null || layoutBeginingId == null || layoutEndId == null)
        {
            ProgressUtilities.Hide();
            MessageBox.Show(Localization.GetString("messageSupportsNotFound"), CurrentPackage.Package.DisplayName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            MissingSupports = true;
            return null;
        }

        // An id can be present but no longer resolve to an element in the document; that case gets
        // the same message and flag as a missing id.
        Element BASElement = CollectorUtils.GetElement(doc, baseSupportId);
        Element EndElement = CollectorUtils.GetElement(doc, endSupportId);
        Element LBElement = CollectorUtils.GetElement(doc, layoutBeginingId);
        Element LEElement = CollectorUtils.GetElement(doc, layoutEndId);

        if (BASElement == null || EndElement == null || LBElement == null || LEElement == null)
        {
            ProgressUtilities.Hide();
            MessageBox.Show(Localization.GetString("messageSupportsNotFound"), CurrentPackage.Package.DisplayName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            MissingSupports = true;
            return null;
        }

        //Support Lines from base, end, layout begining, Layout end
        Autodesk.Revit.DB.Line BASContLine = null; // контурная линия опоры
        XYZ BASStartPoint = null; //  p0
        XYZ BASEndPoint = null; //  p2
        XYZ BASMiddlePoint = null; // p1
        Autodesk.Revit.DB.Line BASLocationLine = null;
        // The helper fills its ref arguments for this support at the floor elevation. The contour
        // line is what the rest of the method builds on.
        LayoutDistributionCalculations.GetWallLinesForContour(BASElement, app, smartFloorElevation, ref BASContLine, ref BASStartPoint, ref BASEndPoint, ref BASMiddlePoint, ref BASLocationLine);

        Autodesk.Revit.DB.Line EndContLine = null; // контурная линия опоры
        XYZ EndStartPoint = null; //  p0
        XYZ EndEndPoint = null; //  p2
        XYZ EndMiddlePoint = null; // p1
        Autodesk.Revit.DB.Line EndLocationLine = null;
        LayoutDistributionCalculations.GetWallLinesForContour(EndElement, app, smartFloorElevation, ref EndContLine, ref EndStartPoint, ref EndEndPoint, ref EndMiddlePoint, ref EndLocationLine);

        Autodesk.Revit.DB.Line LBContLine = null; // контурная линия опоры
        XYZ LBStartPoint = null; //  p0
        XYZ LBEndPoint = null; //  p2
        XYZ LBMiddlePoint = null; // p1
        Autodesk.Revit.DB.Line LBLocationLine = null;
        LayoutDistributionCalculations.GetWallLinesForContour(LBElement, app, smartFloorElevation, ref LBContLine, ref LBStartPoint, ref LBEndPoint, ref LBMiddlePoint, ref LBLocationLine);

        Autodesk.Revit.DB.Line LEContLine = null; // контурная линия опоры
        XYZ LEStartPoint = null; //  p0
        XYZ LEEndPoint = null; //  p2
        XYZ LEMiddlePoint = null; // p1
        Autodesk.Revit.DB.Line LELocationLine = null;
        LayoutDistributionCalculations.GetWallLinesForContour(LEElement, app, smartFloorElevation, ref LEContLine, ref LEStartPoint, ref LEEndPoint, ref LEMiddlePoint, ref LELocationLine);

        // Создаем неограниченные линии (бесконечные прямые) для опор
        Autodesk.Revit.DB.Line baseUnLine = LineUtils.MakeLineUnbound(BASContLine);
        // Unbound copies turn each contour segment into an infinite line, so corners are found
        // even when the support segments do not reach each other.
        Autodesk.Revit.DB.Line endUnLine = LineUtils.MakeLineUnbound(EndContLine);
        Autodesk.Revit.DB.Line layBeginUnLine = LineUtils.MakeLineUnbound(LBContLine);
        Autodesk.Revit.DB.Line layEndUnLine = LineUtils.MakeLineUnbound(LEContLine);

        //Углы четырехугольника
        //Поиск пересечения базовой опоры и опоры расклдаки начала расклодки
        XYZ AngleBB = IntersectionUtils.GetLinesIntersectionPoint(baseUnLine, layBeginUnLine);
        //Поиск пересечения базовой опоры и опоры конца расклодки 
        XYZ AngleBE = IntersectionUtils.GetLinesIntersectionPoint(baseUnLine, layEndUnLine);
        //Поиск пересечения конечной опоры и опоры расклдаки начала расклодки
        XYZ AngleEB = IntersectionUtils.GetLinesIntersectionPoint(endUnLine, layBeginUnLine);
        //Поиск пересечения конечной опоры и опоры конца расклодки 
        XYZ AngleEE = IntersectionUtils.GetLinesIntersectionPoint(endUnLine, layEndUnLine);

        // Each corner is named by two letters: the first is the base (B) or end (E) support, and
        // the second is the layout-beginning (B) or layout-end (E) support. A null corner means
        // that pair of lines gave no intersection point, so the outline cannot be closed.
        if (AngleBB == null || AngleBE == null || AngleEB == null || AngleEE == null)
        {
            ProgressUtilities.Hide();
            MessageBox.Show(Localization.GetString("messageWrongContour"), CurrentPackage.Package.DisplayName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            MissingSupports = true;
            return null;
        }

        // The list is only an output slot for the helper and is reused by every call; only the
        // returned comparison result is read here.
        List<XYZ> intersections = null;
        SetComparisonResult comparisonResult;

        // Equal means the two unbound lines coincide, for example a base support lying on the same
        // line as the layout-beginning support. These four checks return without setting
        // MissingSupports.
        comparisonResult = IntersectionUtils.GetIntersections(baseUnLine, layBeginUnLine, ref intersections);
        if (comparisonResult == SetComparisonResult.Equal)
        {
            ProgressUtilities.Hide();
            MessageBox.Show(Localization.GetString("messageWrongContourEqualLines"), CurrentPackage.Package.DisplayName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return null;
        }
        comparisonResult = IntersectionUtils.GetIntersections(baseUnLine, layEndUnLine, ref intersections);
        if (comparisonResult == SetComparisonResult.Equal)
        {
            ProgressUtilities.Hide();
            MessageBox.Show(Localization.GetString("messageWrongContourEqualLines"), CurrentPackage.Package.DisplayName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return null;
        }
        comparisonResult = IntersectionUtils.GetIntersections(endUnLine, layBeginUnLine, ref intersections);
        if (comparisonResult == SetComparisonResult.Equal)
        {
            ProgressUtilities.Hide();
            MessageBox.Show(Localization.GetString("messageWrongContourEqualLines"), CurrentPackage.Package.DisplayName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return null;
        }
        comparisonResult = IntersectionUtils.GetIntersections(endUnLine, layEndUnLine, ref intersections);
        if (comparisonResult == SetComparisonResult.Equal)
        {
            ProgressUtilities.Hide();
            MessageBox.Show(Localization.GetString("messageWrongContourEqualLines"), CurrentPackage.Package.DisplayName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return null;
        }

        // Each test compares two corners that share an edge: BB–EB is the layout-beginning side,
        // BE–EE the layout-end side, EB–EE the end side and BB–BE the base side. A gap under
        // 0.0001 counts as a zero-length edge, for example when three supports meet in one point.
        // The diagonals are not checked.
        if (AngleBB.DistanceTo(AngleEB) < 0.0001 || AngleBE.DistanceTo(AngleEE) < 0.0001 || (AngleEB.DistanceTo(AngleEE) < 0.0001) || (AngleBB.DistanceTo(AngleBE) < 0.0001))
        {
            ProgressUtilities.Hide();
            MessageBox.Show(Localization.GetString("messageLinesToShort"), CurrentPackage.Package.DisplayName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return null;
        }

        // Новая линия, проходящая через точки AngleBB AngleBE
        Autodesk.Revit.DB.Line newLine_BB_BE = LineUtils.NewLineBound(AngleBB, AngleBE);
        // Новая линия, проходящая через точки AngleEB AngleEE
        Autodesk.Revit.DB.Line newLine_EB_EE = LineUtils.NewLineBound(AngleEB, AngleEE);
        // Новая линия, проходящая через точки AngleBB AngleEB
        Autodesk.Revit.DB.Line newLine_BB_EB = LineUtils.NewLineBound(AngleBB, AngleEB);
        // Новая линия, проходящая через точки AngleBE AngleEE
        Autodesk.Revit.DB.Line newLine_BE_EE = LineUtils.NewLineBound(AngleBE, AngleEE);

        // The bounded edges between the corners are kept for later use; these unbound copies are
        // what each support's contour line is tested against below.
        Autodesk.Revit.DB.Line newLine_BB_BE_unb = LineUtils.MakeLineUnbound(newLine_BB_BE);
        Autodesk.Revit.DB.Line newLine_EB_EE_unb = LineUtils.MakeLineUnbound(newLine_EB_EE);
        Autodesk.Revit.DB.Line newLine_BB_EB_unb = LineUtils.MakeLineUnbound(newLine_BB_EB);
        Autodesk.Revit.DB.Line newLine_BE_EE_unb = LineUtils.MakeLineUnbound(newLine_BE_EE);

        comparisonResult = IntersectionUtils.GetIntersections(newLine_BB_BE_unb, BASContLine, ref intersections);
        // Only Equal or Superset pass, meaning the base support's contour lies along the base edge
        // line BB–BE. Any other result rejects the contour.
        if (comparisonResult != SetComparisonResult.Equal && comparisonResult != SetComparisonResult.Superset)
        {
            ProgressUtilities.Hide();
            MessageBox.Show(Localization.GetString("messageWrongContour"), CurrentPackage.Package.DisplayName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return null;
        }
        // The end edge EB–EE is tested against the end support's contour in the same way.
        comparisonResult = IntersectionUtils.GetIntersections(newLine_EB_EE_unb, EndContLine, ref intersections);
        if (comparisonResult != SetComparisonResult.Equal && comparisonResult != SetComparisonResult.Superset)
        {
            ProgressUtilities.Hide();
            MessageBox.Show(Localization.GetString("messageWrongContour"), CurrentPackage.Package.DisplayName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return null;
        }
        // The layout-beginning edge BB–EB is paired with the layout-beginning support, and the
        // layout-end edge BE–EE with the layout-end support below.
        comparisonResult = IntersectionUtils.GetIntersections(newLine_BB_EB_unb, LBContLine, ref intersections);
        if (comparisonResult != SetComparisonResult.Equal && comparisonResult != SetComparisonResult.Superset)
        {
            ProgressUtilities.Hide();
            MessageBox.Show(Localization.GetString("messageWrongContour"), CurrentPackage.Package.DisplayName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return null;
        }
        comparisonResult = IntersectionUtils.GetIntersections(newLine_BE_EE_unb, LEContLine, ref intersections);
        if (comparisonResult != SetComparisonResult.Equal && comparisonResult != SetComparisonResult.Superset)
        {
            ProgressUtilities.Hide();
            MessageBox.Show(Localization.GetString("messageWrongContour"), CurrentPackage.Package.DisplayName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return null;
        }

        // List order sets the index each edge has for GetMoveVector: 0 base, 1 end, 2 layout
        // beginning, 3 layout end. The indices passed in the calls below must match this order.
        List<Autodesk.Revit.DB.Line> AllLines = new List<Autodesk.Revit.DB.Line>();
        AllLines.Add(newLine_BB_BE);
        AllLines.Add(newLine_EB_EE);
        AllLines.Add(newLine_BB_EB);
        AllLines.Add(newLine_BE_EE);

        XYZ BaseDirectionPoint = null;
        XYZ EndDirectionPoint = null;
        XYZ LBeginDirectionPoint = null;
        XYZ LEndDirectionPoint = null;

        // Each call gets one edge, all four edges and that edge's index, and returns a vector plus
        // a point through the ref argument. Only the returned vectors are used later in this
        // method.
        XYZ BaseDirection = LayoutDistributionCalculations.GetMoveVector(newLine_BB_BE, AllLines, 0, app, false, ref BaseDirectionPoint);
        XYZ EndDirection = LayoutDistributionCalculations.GetMoveVector(newLine_EB_EE, AllLines, 1, app, false, ref EndDirectionPoint);
        XYZ LBeginDirection = LayoutDistributionCalculations.GetMoveVector(newLine_BB_EB, AllLines, 2, app, false, ref LBeginDirectionPoint);
        XYZ LEndDirection = LayoutDistributionCalculations.GetMoveVector(newLine_BE_EE, AllLines, 3, app, false, ref LEndDirectionPoint);

        // This exit returns null without a message, without calling ProgressUtilities.Hide and
        // without setting MissingSupports.
        if (BaseDirection == null || EndDirection == null || LBeginDirection == null || LEndDirection == null)
            return null;

        //Move base support line
        Autodesk.Revit.DB.Line movedBaseLine = null;
        // The offset comes only from the current support object. When that support is null, for
        // example when the original id was used, the line is moved by zero.
        double offsetBase = 0;

        if (_smartFloor.baseSupport != null)
        {
            offsetBase = _smartFloor.baseSupport.baseSupportOffset;
        }
        // The helper combines the base move vector, the support element, the offset and the
        // contour line, and writes the result into movedBaseLine; App is also passed by reference.
        LayoutDistributionCalculations.GetMovedLineForSupportElement(BaseDirection, BASElement, offsetBase, app, BASContLine, ref App, ref movedBaseLine);

        //Move end support line
        Autodesk.Revit.DB.Line movedEndLine = null;
        double offsetEnd = 0;

        if (_smartFloor.endSupport != null)
        {
            offsetEnd = _smartFloor.endSupport.endSupportOffset;
        }
        LayoutDistributionCalculations.GetMovedLineForSupportElement(EndDirection, EndElement, offsetEnd, app, EndContLine, ref App, ref movedEndLine);

        //Move layout begining line
        Autodesk.Revit.DB.Line movedLBeginLine = null;
        double offsetBegining = 0;

        if (_smartFloor.layoutBeginingSupport != null)
        {
            offsetBegining = _smartFloor.layoutBeginingSupport.layoutBeginingOffset;
        }
        LayoutDistributionCalculations.GetMovedLineForSupportElement(LBeginDirection, LBElement, offsetBegining, app, LBContLine, ref App, ref movedLBeginLine);

        //Move layout end line
        Autodesk.Revit.DB.Line movedLEndLine = null;
        double offsetEndLayout = 0;

        if (_smartFloor.layoutEndSupport != null)
        {
            offsetEndLayout = _smartFloor.layoutEndSupport.layoutEndOffset;
        }
        LayoutDistributionCalculations.GetMovedLineForSupportElement(LEndDirection, LEElement, offsetEndLayout, app, LEContLine, ref App, ref movedLEndLine);

        // Any moved line left null stops the calculation with the generic error message, since all
        // four are needed for the new corners.
        if (movedBaseLine == null || movedEndLine == null || movedLEndLine == null || movedLBeginLine == null)
        {
            ProgressUtilities.Hide();
            MessageBox.Show(Localization.GetString("messageError"), CurrentPackage.Package.DisplayName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return null;
        }

        // The shifted lines are made unbound again so the new corners are found wherever the
        // shifted lines cross.
        Autodesk.Revit.DB.Line movedBaseLineUnbound = LineUtils.MakeLineUnbound(movedBaseLine);
        Autodesk.Revit.DB.Line movedEndLineUnbound = LineUtils.MakeLineUnbound(movedEndLine);
        Autodesk.Revit.DB.Line movedLBeginLineUnbound = LineUtils.MakeLineUnbound(movedLBeginLine);
        Autodesk.Revit.DB.Line movedLEndLineUnbound = LineUtils.MakeLineUnbound(movedLEndLine);

        // The corners are overwritten with the intersections of the shifted lines, so every edge
        // and angle from here on describes the offset outline rather than the raw support
        // contours.
        AngleBB = IntersectionUtils.GetLinesIntersectionPoint(movedBaseLineUnbound, movedLBeginLineUnbound);
        AngleBE = IntersectionUtils.GetLinesIntersectionPoint(movedBaseLineUnbound, movedLEndLineUnbound);
        AngleEB = IntersectionUtils.GetLinesIntersectionPoint(movedEndLineUnbound, movedLBeginLineUnbound);
        AngleEE = IntersectionUtils.GetLinesIntersectionPoint(movedEndLineUnbound, movedLEndLineUnbound);

        // The same zero-length-edge test is repeated because offsets can make two shifted corners
        // meet even when the raw corners were apart.
        if (AngleBB.DistanceTo(AngleEB) < 0.0001 || AngleBE.DistanceTo(AngleEE) < 0.0001 || (AngleEB.DistanceTo(AngleEE) < 0.0001) || (AngleBB.DistanceTo(AngleBE) < 0.0001))
        {
            ProgressUtilities.Hide();
            MessageBox.Show(Localization.GetString("messageLinesToShort"), CurrentPackage.Package.DisplayName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return null;
        }
        // Новая линия, проходящая через точки AngleBB AngleEB
        Autodesk.Revit.DB.Line newmovlineBB_EB = LineUtils.NewLineBound(AngleBB, AngleEB);
        // Новая линия, проходящая через точки AngleBE AngleEE
        Autodesk.Revit.DB.Line newmovlineBE_EE = LineUtils.NewLineBound(AngleBE, AngleEE);
        // Новая линия, проходящая через точки AngleEB AngleEE
        Autodesk.Revit.DB.Line newmovlineEB_EE = LineUtils.NewLineBound(AngleEB, AngleEE);
        // Новая линия, проходящая через точки AngleBB AngleBE
        Autodesk.Revit.DB.Line newmovlineBB_BE = LineUtils.NewLineBound(AngleBB, AngleBE);

        // BaseDir runs from AngleBE to AngleBB, EndDir from AngleEB to AngleEE, and LFieldDir
        // from AngleBE to AngleEE. The endpoint order fixes these signs and so determines which
        // angle each corner reports.
        XYZ BaseDir = (CurveUtils.GetEndPoint(newmovlineBB_BE, 0) - CurveUtils.GetEndPoint(newmovlineBB_BE, 1)).Normalize();
        XYZ EndDir = (CurveUtils.GetEndPoint(newmovlineEB_EE, 1) - CurveUtils.GetEndPoint(newmovlineEB_EE, 0)).Normalize();
        XYZ LFieldDir = (CurveUtils.GetEndPoint(newmovlineBE_EE, 1) - CurveUtils.GetEndPoint(newmovlineBE_EE, 0)).Normalize();
        // AngleTo returns radians in the range 0 to π, so both angles fall between 0 and 180
        // degrees. For a rectangular contour both are 90, because LFieldDir is then square to
        // BaseDir and to EndDir.
        double LeftAngle = BaseDir.AngleTo(LFieldDir) * (180 / Math.PI);
        // Worked example: BB (0,10), BE (0,0), EE (12,0), EB (8,10). BaseDir is (0,1) and
        // LFieldDir is (1,0), so LeftAngle is 90. EndDir is (4,−10) normalized, and its cosine
        // with LFieldDir is 4/√116 ≈ 0.371, so RightAngle ≈ 68.2.
        double RightAngle = EndDir.AngleTo(LFieldDir) * (180 / Math.PI);

        // The base and end edges are stored first; direction is the layout-beginning edge BB–EB
        // and field is the layout-end edge BE–EE, all built from the shifted corners.
        floorInformation.bas = newmovlineBB_BE;
        floorInformation.end = newmovlineEB_EE;
        floorInformation.direction = newmovlineBB_EB;
        floorInformation.field = newmovlineBE_EE;
        // layoutDirection is the move vector of the layout-beginning edge, computed before the
        // offsets were applied.
        floorInformation.layoutDirection = LBeginDirection;
        floorInformation.levelElevation = smartFloorElevation;
        floorInformation.baseFieldAngle = LeftAngle;
        floorInformation.endFieldAngle = RightAngle;

        // The base move vector is returned as well, so callers get the same direction that was
        // used to shift the base support line.
        floorInformation.baseToSupportDir = BaseDirection;

        return floorInformation;
    }

    #endregion
}
