// ReSharper disable ArrangeThisQualifier
// ReSharper disable once RedundantUsingDirective

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GarveNix.Geometry;
using GarveNix.Utilities.Extensions;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB; // Element, Line, XYZ,...
using Autodesk.Revit.UI;
using GarveNix.Revit.Extentions.Utilities;
using GarveNix.Revit.SmartFloors.Common;

namespace GarveNix.Revit.SmartFloors.Functions {
    /// <summary>
    /// Builds a four-sided floor contour from four supports (walls, beams, grids or reference
    /// planes), shrinks it by support widths and impositions, and works out how many panels of a
    /// given width fit across it. CalculateDistributionForWall drives the whole path. The static
    /// helpers read each support's plan line at the floor level, intersect the four lines into
    /// corners, find each side's inward normal by counting ray crossings, and shift the lines
    /// inward before the inner contour is checked. Results are stored in instance fields and read
    /// through the Get properties, so they reflect the last call that got far enough to set them.
    /// An early return after the four supports are found leaves the panel list empty but keeps the
    /// stored floor information from any earlier successful call.
    /// </summary>
    public class LayoutDistributionCalculations {
        /// <summary>
        /// Kept from the last call to CalculateDistributionForWall; only the document is read again
        /// in the shown code.
        /// </summary>
        private UIApplication _uiApp;
        private Document _document;
        private UIDocument _uidoc;

        /// <summary>
        /// Becomes false when a move vector, or the interior support's crossing with the mid-line,
        /// cannot be found. It is set back to true only after every orientation check passes.
        /// </summary>
        private bool _properOrder = true;

        /// <summary>
        /// The panel count actually used in the last successful run, which may be the caller's
        /// value or the computed maximum.
        /// </summary>
        private int _numberOfFloorsToInsert;
        /// <summary>
        /// The largest whole number of panels of panelWidth that fit in the layout length.
        /// </summary>
        private int _maxNumberOfFloorsToInsert;

        /// <summary>
        /// Reset to true on every successful pass. It is set false only when the layout start and
        /// end lines are not parallel and the interior-side edge RS is longer than the
        /// exterior-side edge PQ.
        /// </summary>
        private bool topShorter = true;

        /// <summary>
        /// Layout length left over after the chosen panels; becomes negative if the requested count
        /// exceeds the maximum.
        /// </summary>
        private double _hole;
        private double _length;

        /// <summary>
        /// These four flags start true and are only ever set false here, each by its matching ray
        /// check, and only when messages are shown (updateAll false).
        /// </summary>
        public bool LayoutBeginningOffsetError = true;
        public bool LayoutEndOffsetError = true;
        public bool StartOffsetError = true;
        public bool EndOffsetError = true;

        /// <summary>
        /// True when the moved layout start and end lines are not parallel; GetParallel returns
        /// this flag as it stands.
        /// </summary>
        bool notParallel = false;

        /// <summary>
        /// The corner (QQ or SS) on the layout-end side whose projection lies nearer to the layout
        /// start middle; the other corner becomes the start point.
        /// </summary>
        private XYZ _lastPoint;


        /// <summary>
        /// Set only when one of the four first corner intersections is missing.
        /// </summary>
        public bool _WrongSelection = false;

        public FloorInsertionInformation GetFloorInformation { get => _floorInformation; }
        public bool GetOrderOK { get => _properOrder; }
        public int GetNumberOfFloorsToInsert { get => _numberOfFloorsToInsert; }
        public int GetMaxNumberOfFloorsToInsert { get => _maxNumberOfFloorsToInsert; }

        public double GetLength { get => _length; }
        public double GetHole { get => _hole; }

        public bool GetParallel { get => notParallel; }
        public bool GetTopShorter { get => topShorter; }

        /// <summary>
        /// Replaced with a new empty list once all four supports are present, so any later failure
        /// leaves it empty.
        /// </summary>
        private List<LayoutPoints> _pointListOfPanels = new List<LayoutPoints>();

        private FloorInsertionInformation _floorInformation;
        public List<LayoutPoints> GetMidleLineLayoutPoints { get => _pointListOfPanels; }
        public XYZ GetLastPoint { get => _lastPoint; }

        /// <summary>
        /// Returns true only if every geometric check passes. Each failure returns false, and when
        /// updateAll is false it also hides progress and shows a localized message. So a batch
        /// update fails silently while a single interactive run explains why. position is passed on
        /// unchanged to the point collector and the floor information.
        /// </summary>
        public bool CalculateDistributionForWall(UIApplication uiApp, string position, int numberOfFloorPanels, InsertionSupportInformation insertionInformation, bool updateAll, bool offsetChanged, bool isLoaded) {
            _uiApp = uiApp;
            _document = uiApp.ActiveUIDocument.Document;
            _uidoc = new UIDocument(_document);
            
            var appCreation = _document.Application.Create;
            // Every contour point is flattened to this Z, so intersections are done in plan at the
            // floor's height.
            var levelElevation = insertionInformation.level.ProjectElevation + insertionInformation.floorOffset;
            
            // All four supports are required; if one is missing the method returns false with no
            // message and no state change.
            if (insertionInformation.baseSupport != null && insertionInformation.endSupport != null && insertionInformation.layoutBeginingSupport != null && insertionInformation.layoutEndSupport != null) {
                _pointListOfPanels = new List<LayoutPoints>();

                Line exteriorBeamLine = null;
                XYZ exteriorBeamStartPoint = null;
                XYZ exteriorBeamEndPoint = null;

                XYZ exteriorBeamMiddlePoint = null;

                Line exteriorBeamLocationLine = null;

                Line interiorBeamLine = null;
                XYZ interiorBeamStartPoint = null;
                XYZ interiorBeamEndPoint = null;

                XYZ interiorBeamMiddlePoint = null;

                Line interiorBeamLocationLine = null;

                Line layoutStartLine = null;
                XYZ layoutStartStartPoint = null;
                XYZ layoutStartEndPoint = null;

                XYZ layoutStartMiddlePoint = null;
                Line layoutStartLocationLine = null;

                Line layoutEndLine = null;
                XYZ layoutEndStartPoint = null;
                XYZ layoutEndEndPoint = null;

                XYZ layoutEndMiddlePoint = null;
                Line layoutEndLocationLine = null;

                // Any exception while reading the four supports, for example one whose curve is
                // not a Line, is reported as a wrong contour.
                try {
                    GetWallLinesForContour(insertionInformation.baseSupport, appCreation, levelElevation, ref exteriorBeamLine, ref exteriorBeamStartPoint, ref exteriorBeamEndPoint, ref exteriorBeamMiddlePoint, ref exteriorBeamLocationLine);
                    GetWallLinesForContour(insertionInformation.endSupport, appCreation, levelElevation, ref interiorBeamLine, ref interiorBeamStartPoint, ref interiorBeamEndPoint, ref interiorBeamMiddlePoint, ref interiorBeamLocationLine);
                    GetWallLinesForContour(insertionInformation.layoutBeginingSupport, appCreation, levelElevation, ref layoutStartLine, ref layoutStartStartPoint, ref layoutStartEndPoint, ref layoutStartMiddlePoint, ref layoutStartLocationLine);
                    GetWallLinesForContour(insertionInformation.layoutEndSupport, appCreation, levelElevation, ref layoutEndLine, ref layoutEndStartPoint, ref layoutEndEndPoint, ref layoutEndMiddlePoint, ref layoutEndLocationLine);
                } catch {
                    if (!updateAll) {
                        ProgressUtilities.Hide();
                        MessageBox.Show(Ac.Mui.Localization.GetString("messageWrongContour"), CurrentPackage.Package.DisplayName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    return false;
                }

                var applicationServices = _uidoc.Application.Application;

                // Unbound copies let corners be found where the supports would meet if extended,
                // not only where their segments overlap.
                Line exteriorBeamUnbound = exteriorBeamLine.MakeLineUnbound();
                Line interiorBeamUnbound = interiorBeamLine.MakeLineUnbound();
                Line layoutStartUnbound = layoutStartLine.MakeLineUnbound();
                Line layoutEndUnbound = layoutEndLine.MakeLineUnbound();

                XYZ normalVector = XYZ.BasisZ;

                // Get intersection points of tangent lines
                var point1 = exteriorBeamUnbound.GetLinesIntersectionPoint(layoutStartUnbound);
                // Corner naming: point1 = exterior with layout start, point2 = exterior with
                // layout end, point3 = interior with layout start, point4 = interior with layout
                // end.
                var point2 = exteriorBeamUnbound.GetLinesIntersectionPoint(layoutEndUnbound);
                var point3 = interiorBeamUnbound.GetLinesIntersectionPoint(layoutStartUnbound);
                var point4 = interiorBeamUnbound.GetLinesIntersectionPoint(layoutEndUnbound);

                // A missing corner means a pair of supports gives no crossing. Only this failure
                // marks the selection as wrong.
                if (point1 == null || point2 == null || point3 == null || point4 == null) {
                    if (!updateAll) {
                        ProgressUtilities.Hide();
                        MessageBox.Show(Ac.Mui.Localization.GetString("messageWrongContour"), CurrentPackage.Package.DisplayName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    _WrongSelection = true;
                    return false;
                }

                List<XYZ> intersectionPoints = null;

                // Equal means the two support lines coincide, so they cannot bound different sides
                // of the contour. intersectionPoints is only a required out buffer here.
                var intersectionFirst = exteriorBeamUnbound.GetIntersections(layoutStartUnbound, ref intersectionPoints);
                if (intersectionFirst == SetComparisonResult.Equal) {
                    if(!updateAll) {
                        ProgressUtilities.Hide();
                        MessageBox.Show(Ac.Mui.Localization.GetString("messageWrongContourEqualLines"), CurrentPackage.Package.DisplayName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    
                    return false;
                }

                var intersectionSecond = exteriorBeamUnbound.GetIntersections(layoutEndUnbound, ref intersectionPoints);
                if (intersectionSecond == SetComparisonResult.Equal) {
                    if (!updateAll) {
                        ProgressUtilities.Hide();
                        MessageBox.Show(Ac.Mui.Localization.GetString("messageWrongContourEqualLines"), CurrentPackage.Package.DisplayName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    
                    return false;
                }

                var intersectionThird = interiorBeamUnbound.GetIntersections(layoutStartUnbound, ref intersectionPoints);
                if (intersectionThird == SetComparisonResult.Equal) {
                    if (!updateAll) {
                        ProgressUtilities.Hide();
                        MessageBox.Show(Ac.Mui.Localization.GetString("messageWrongContourEqualLines"), CurrentPackage.Package.DisplayName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    return false;
                }

                var intersectionFourth = interiorBeamUnbound.GetIntersections(layoutEndUnbound, ref intersectionPoints);
                if (intersectionFourth == SetComparisonResult.Equal) {
                    if (!updateAll) {
                        ProgressUtilities.Hide();
                        MessageBox.Show(Ac.Mui.Localization.GetString("messageWrongContourEqualLines"), CurrentPackage.Package.DisplayName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    return false;
                }

                // Corners closer than 0.0001 would give a side of near-zero length, which cannot
                // form a quadrilateral.
                if (point1.DistanceTo(point3) < 0.0001 || point2.DistanceTo(point4) < 0.0001 || point3.DistanceTo(point4) < 0.0001 || point1.DistanceTo(point2) < 0.0001) {
                    if(!updateAll) {
                        ProgressUtilities.Hide();
                        MessageBox.Show(Ac.Mui.Localization.GetString("messageLinesToShort"), CurrentPackage.Package.DisplayName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    
                    return false;
                }

                // Build new contour lines
                var lineOne = LineUtils.NewLineBound(point1, point2);
                // Sides in a fixed order: 0 exterior (point1 to point2), 1 interior (point3 to
                // point4), 2 layout start (point1 to point3), 3 layout end (point2 to point4).
                // GetMoveVector relies on this order, since its index argument skips the side
                // being tested.
                var lineTwo = LineUtils.NewLineBound(point3, point4);
                var lineThree = LineUtils.NewLineBound(point1, point3);
                var lineFour = LineUtils.NewLineBound(point2, point4);

                var unboundLineOne = lineOne.MakeLineUnbound();
                var unboundLineTwo = lineTwo.MakeLineUnbound();
                var unboundLineThree = lineThree.MakeLineUnbound();
                var unboundLineFour = lineFour.MakeLineUnbound();

                // Each rebuilt side, extended, must lie on its original bounded support line
                // (Equal or Superset); otherwise the corners did not come from that support.
                intersectionFirst = unboundLineOne.GetIntersections(exteriorBeamLine, ref intersectionPoints);
                if (intersectionFirst != SetComparisonResult.Equal && intersectionFirst != SetComparisonResult.Superset) {
                    if (!updateAll) {
                        ProgressUtilities.Hide();
                        MessageBox.Show(Ac.Mui.Localization.GetString("messageWrongContour"), CurrentPackage.Package.DisplayName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    
                    return false;
                }

                intersectionSecond = unboundLineTwo.GetIntersections(interiorBeamLine, ref intersectionPoints);
                if (intersectionSecond != SetComparisonResult.Equal && intersectionSecond != SetComparisonResult.Superset) {
                    if (!updateAll) {
                        ProgressUtilities.Hide();
                        MessageBox.Show(Ac.Mui.Localization.GetString("messageWrongContour"), CurrentPackage.Package.DisplayName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    
                    return false;
                }

                intersectionThird = unboundLineThree.GetIntersections(layoutStartLine, ref intersectionPoints);
                if (intersectionThird != SetComparisonResult.Equal && intersectionThird != SetComparisonResult.Superset) {
                    if (!updateAll) {
                        ProgressUtilities.Hide();
                        MessageBox.Show(Ac.Mui.Localization.GetString("messageWrongContour"), CurrentPackage.Package.DisplayName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    
                    return false;
                }

                intersectionFourth = unboundLineFour.GetIntersections(layoutEndLine, ref intersectionPoints);
                if (intersectionFourth != SetComparisonResult.Equal && intersectionFourth != SetComparisonResult.Superset) {
                    if (!updateAll) {
                        ProgressUtilities.Hide();
                        MessageBox.Show(Ac.Mui.Localization.GetString("messageWrongContour"), CurrentPackage.Package.DisplayName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    
                    return false;
                }

                var newLines = new List<Line>();

                newLines.Add(lineOne);
                newLines.Add(lineTwo);
                newLines.Add(lineThree);
                newLines.Add(lineFour);

                XYZ directionPoint = null;
                XYZ directionPoint1 = null;
                XYZ directionPoint2 = null;
                XYZ directionPoint3 = null;
                // New move contour

                var moveVector = GetMoveVector(lineOne, newLines, 0, appCreation, false, ref directionPoint);
                var moveVector1 = GetMoveVector(lineTwo, newLines, 1, appCreation, false, ref directionPoint1);
                var moveVector2 = GetMoveVector(lineThree, newLines, 2, appCreation, false, ref directionPoint2);
                var moveVector3 = GetMoveVector(lineFour, newLines, 3, appCreation, false, ref directionPoint3);

                // Null means neither normal of some side gave an odd crossing count, so no inward
                // direction exists.
                if(moveVector == null || moveVector1 == null || moveVector2 == null || moveVector3 == null) { return false; }

                Line movedLocationLineForBaseSupport = null;
                // Shifts the base support line inward by half its width and back by its
                // imposition; the other three supports follow the same pattern.
                GetMovedLineForSupportElement(moveVector, insertionInformation.baseSupport, insertionInformation.baseImposition, appCreation, exteriorBeamLine, ref applicationServices, ref movedLocationLineForBaseSupport);

                if(directionPoint == null) {
                    if (!updateAll) {
                        ProgressUtilities.Hide();
                        MessageBox.Show(Ac.Mui.Localization.GetString("messageWrongOrder"), CurrentPackage.Package.DisplayName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    _properOrder = false;
                    return false;
                }

                Line movedLocationLineForEndSupport = null;
                GetMovedLineForSupportElement(moveVector1, insertionInformation.endSupport, insertionInformation.endImposition, appCreation, interiorBeamLine, ref applicationServices, ref movedLocationLineForEndSupport);

                if(directionPoint1 == null) {
                    if (!updateAll) {
                        ProgressUtilities.Hide();
                        MessageBox.Show(Ac.Mui.Localization.GetString("messageWrongOrder"), CurrentPackage.Package.DisplayName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    _properOrder = false;
                    return false;
                }

                Line movedLocationLineForLayoutStart = null;
                GetMovedLineForSupportElement(moveVector2, insertionInformation.layoutBeginingSupport, insertionInformation.layoutBeginingImposition, appCreation, layoutStartLine, ref applicationServices, ref movedLocationLineForLayoutStart);

                if(directionPoint2 == null) {
                    if (!updateAll) {
                        ProgressUtilities.Hide();
                        MessageBox.Show(Ac.Mui.Localization.GetString("messageWrongOrder"), CurrentPackage.Package.DisplayName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    _properOrder = false;
                    return false;
                }
                // The layout start side's inward normal is the direction in which panels are laid
                // out from the layout start.
                var normalVectorCent = moveVector2;

                Line movedLocationLineForLayoutEnd = null;
                GetMovedLineForSupportElement(moveVector3, insertionInformation.layoutEndSupport, insertionInformation.layoutEndImposition, appCreation, layoutEndLine, ref applicationServices, ref movedLocationLineForLayoutEnd);

                if(directionPoint3 == null) {
                    if (!updateAll) {
                        ProgressUtilities.Hide();
                        MessageBox.Show(Ac.Mui.Localization.GetString("messageWrongOrder"), CurrentPackage.Package.DisplayName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    _properOrder = false;
                    return false;
                }

                var unboundMovedEBS = movedLocationLineForBaseSupport.MakeLineUnbound();
                var unboundMovedIBS = movedLocationLineForEndSupport.MakeLineUnbound();
                var unboundMovedLayStart = movedLocationLineForLayoutStart.MakeLineUnbound();
                var unboundMovedLayEnd = movedLocationLineForLayoutEnd.MakeLineUnbound();

                // Inner corners, paired the same way as point1 to point4: PP exterior/start, QQ
                // exterior/end, RR interior/start, SS interior/end.
                var PP = unboundMovedEBS.GetLinesIntersectionPoint(unboundMovedLayStart);
                var QQ = unboundMovedEBS.GetLinesIntersectionPoint(unboundMovedLayEnd);
                var RR = unboundMovedIBS.GetLinesIntersectionPoint(unboundMovedLayStart);
                var SS = unboundMovedIBS.GetLinesIntersectionPoint(unboundMovedLayEnd);

                if (PP == null || QQ == null || RR == null || SS == null) {
                    if (!updateAll) {
                        ProgressUtilities.Hide();
                        MessageBox.Show(Ac.Mui.Localization.GetString("messageContourNotFound"), CurrentPackage.Package.DisplayName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    
                    return false;
                }

                if (PP.DistanceTo(RR) < 0.0001 || QQ.DistanceTo(SS) < 0.0001 || RR.DistanceTo(SS) < 0.0001 || PP.DistanceTo(QQ) < 0.0001) {
                    if (!updateAll) {
                        ProgressUtilities.Hide();
                        MessageBox.Show(Ac.Mui.Localization.GetString("messageLinesToShort"), CurrentPackage.Package.DisplayName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    
                    return false;
                }

                // The same coincident-corner test as before, now on the offset contour, since
                // large offsets can make inner corners meet.
                var PRLine = LineUtils.NewLineBound(PP, RR);
                var QSLine = LineUtils.NewLineBound(QQ, SS);
                var RSLine = LineUtils.NewLineBound(RR, SS);
                var PQLine = LineUtils.NewLineBound(PP, QQ);

                // Kept in the same 0 to 3 order as newLines, so index z passed to GetIntersections
                // skips the side the ray starts from.
                var contourLines = new List<Line>();
                contourLines.Add(PQLine);
                contourLines.Add(RSLine);
                contourLines.Add(PRLine);
                contourLines.Add(QSLine);

                var middleOfP = 0.5 * (CurveUtils.GetEndPoint(PQLine, 0) + CurveUtils.GetEndPoint(PQLine, 1));
                // Multiplying by 1e10 makes the bound line long enough to act as a ray from the
                // side's middle along its inward normal.
                var P2 = middleOfP + moveVector * 10000000000;

                Line PLine = LineUtils.NewLineBound(middleOfP, P2);

                // If the inward ray from the exterior side meets no other inner side, the message
                // reports an offset that is too large.
                if (!GetIntersections(contourLines, PLine, 0)) {
                    if (!updateAll) {
                        ProgressUtilities.Hide();
                        MessageBox.Show(Ac.Mui.Localization.GetString("messageToBigOffsetBaseEnd"), CurrentPackage.Package.DisplayName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        StartOffsetError = false;
                    }                    
                    return false;
                }

                var middleOfQ = 0.5 * (CurveUtils.GetEndPoint(RSLine, 0) + CurveUtils.GetEndPoint(RSLine, 1));
                var Q2 = middleOfQ + moveVector1 * 10000000000;

                var QLine = LineUtils.NewLineBound(middleOfQ, Q2);

                if (!GetIntersections(contourLines, QLine, 1)) {
                    if (!updateAll) {
                        ProgressUtilities.Hide();
                        MessageBox.Show(Ac.Mui.Localization.GetString("messageToBigOffsetBaseEnd"), CurrentPackage.Package.DisplayName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        EndOffsetError = false;
                    }
                    
                    return false;
                }

                var middleOfR = 0.5 * (CurveUtils.GetEndPoint(PRLine, 0) + CurveUtils.GetEndPoint(PRLine, 1));
                var R2 = middleOfR + moveVector2 * 10000000000;
                var RLine = LineUtils.NewLineBound(middleOfR, R2);

                // The same ray test for the layout start side, reported as a layout offset that is
                // too large.
                if(!GetIntersections(contourLines, RLine, 2)) { 
                    if (!updateAll) {
                        ProgressUtilities.Hide();
                        MessageBox.Show(Ac.Mui.Localization.GetString("messageToBigOffsetLayout"), CurrentPackage.Package.DisplayName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        LayoutBeginningOffsetError = false;
                    }
                    return false; 
                }

                var middleOfS = 0.5 * (CurveUtils.GetEndPoint(QSLine, 0) + CurveUtils.GetEndPoint(QSLine, 1));
                var S2 = middleOfS + moveVector3 * 10000000000; 
                var SLine = LineUtils.NewLineBound(middleOfS, S2); 

                if (!GetIntersections(contourLines, SLine, 3)) {
                    if (!updateAll) {
                        ProgressUtilities.Hide();
                        MessageBox.Show(Ac.Mui.Localization.GetString("messageToBigOffsetLayout"), CurrentPackage.Package.DisplayName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        LayoutEndOffsetError = false;
                    }
                    return false;
                }

                // Z crossed with the layout direction gives a horizontal vector along the layout
                // start side. Example: normalVectorCent (1,0,0) gives (0,1,0).
                var fp = normalVector.CrossProduct(normalVectorCent);

                var middleOfMidLine = LineUtils.GetLineMiddle(PRLine);
                var moveVectorMidLineToFE = middleOfMidLine + fp * 1000;

                // A 1000-unit segment from the middle of the inner layout start side, running
                // along that side.
                var movedMidLine = LineUtils.NewLineBound(middleOfMidLine, moveVectorMidLineToFE);


                var movedMidLineIBS = unboundMovedIBS.GetLinesIntersectionPoint(movedMidLine);

                // If the moved interior support does not meet this segment, the supports are
                // treated as selected in the wrong order.
                if (movedMidLineIBS == null) {
                    if (!updateAll) {
                        ProgressUtilities.Hide();
                        MessageBox.Show(Ac.Mui.Localization.GetString("messageWrongOrder"), CurrentPackage.Package.DisplayName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    
                    _properOrder = false;
                    return false;
                }

                _properOrder = true;

                // Panels are distributed along an unbound line through the moved layout start
                // line's middle, pointing along normalVectorCent.
                var middleOfLayMid = LineUtils.GetLineMiddle(movedLocationLineForLayoutStart);
                var directionPointForCalculations = middleOfLayMid + normalVectorCent * 2;

                var directionLineForCalculations = LineUtils.NewLineBound(middleOfLayMid, directionPointForCalculations).MakeLineUnbound();

                // Both layout-end corners are projected onto that line to measure how far the
                // layout can reach at each edge.
                var p11 = ProjectionUtils.GetPointProjected(directionLineForCalculations, QQ);
                var p22 = ProjectionUtils.GetPointProjected(directionLineForCalculations, SS);

                var stPoint = SS;

                _lastPoint = QQ;
                var opositePoint = p11;

                // The nearer projection limits the layout length, so panels fit at both edges.
                // Example: p11 at 10 and p22 at 12 from the middle keep p11, QQ as the last point
                // and SS as the start point; if p11 were at 13, p22, SS and QQ would be used
                // instead.
                if (middleOfLayMid.DistanceTo(p11) > middleOfLayMid.DistanceTo(p22)) {
                    opositePoint = p22;
                    _lastPoint = SS;
                    stPoint = QQ;
                }

                            
                var maxLayoutLength = middleOfLayMid.DistanceTo(opositePoint);

                // The usable length must hold at least one full panel.
                if (maxLayoutLength < insertionInformation.panelWidth) {
                    if(!updateAll) {
                        ProgressUtilities.Hide();
                        MessageBox.Show(Ac.Mui.Localization.GetString("messageWrongWidth"), CurrentPackage.Package.DisplayName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    
                    return false;
                }

                var mmLineDir = (CurveUtils.GetEndPoint(movedLocationLineForLayoutStart, 1) - CurveUtils.GetEndPoint(movedLocationLineForLayoutStart, 0)).Normalize(); // mLineDir
                var mmLineDir1 = (CurveUtils.GetEndPoint(movedLocationLineForLayoutEnd, 1) - CurveUtils.GetEndPoint(movedLocationLineForLayoutEnd, 0)).Normalize(); // mLineDir1

                // A cross product shorter than 0.0001 means the two layout lines are parallel
                // within tolerance.
                var isitParallel = mmLineDir.CrossProduct(mmLineDir1);

                topShorter = true;
                if (isitParallel.GetLength() < 0.0001) {
                    notParallel = false;
                }
                else {
                    notParallel = true;

                    if (SS.DistanceTo(RR) > PP.DistanceTo(QQ)) {
                        topShorter = false;
                    }
                }

                // Example: length 10.5 and width 4 give 2.625, so the maximum is 2. A ratio of
                // 4.99999 rounds to 5.0, which differs by under 0.0001, so 5 is used instead of
                // flooring to 4.
                var numberOfFloorsLen = maxLayoutLength / insertionInformation.panelWidth;
               
                if (Math.Round(numberOfFloorsLen, 3) - numberOfFloorsLen < 0.0001) {
                    _maxNumberOfFloorsToInsert = (int)Math.Round(numberOfFloorsLen, 3);
                }
                else {
                    _maxNumberOfFloorsToInsert = (int)Math.Floor(maxLayoutLength / insertionInformation.panelWidth);
                }

                // -1 or 0 asks for as many panels as fit.
                if (numberOfFloorPanels == -1 || numberOfFloorPanels == 0) {
                    numberOfFloorPanels = _maxNumberOfFloorsToInsert;
                }
                if (offsetChanged & isLoaded) { // zbog labela
                    numberOfFloorPanels = _maxNumberOfFloorsToInsert;
                }

                // Index of the middle panel: 5 panels give 2, 4 panels also give 2.
                var midFloor = (int)Math.Floor((double)numberOfFloorPanels / 2);

                // The leftover length. Example: 10.5 - 2 × 4 = 2.5, stored as the hole.
                var linePLayDist = maxLayoutLength - numberOfFloorPanels * insertionInformation.panelWidth;

                _hole = linePLayDist;
                _numberOfFloorsToInsert = numberOfFloorPanels;
                _length = maxLayoutLength;

                PointsCollector pointsCollector = new PointsCollector();
                
                // The point collector receives the panel count, widths, leftover length, origin,
                // far point and direction, and returns the layout points kept in the panel list.
                _pointListOfPanels = pointsCollector.GetMiddleLayoutLinePoints(insertionInformation.precastFloorType, insertionInformation.castInPlaceFloorType, position, numberOfFloorPanels, midFloor, maxLayoutLength, insertionInformation.panelWidth, linePLayDist, middleOfLayMid, opositePoint, normalVectorCent);

                // Bundles corners, the inner contour sides, both moved support lines, the panel
                // points and the original location lines for later floor creation, tagged with
                // "walls".
                _floorInformation = new FloorInsertionInformation(notParallel, topShorter, stPoint, _lastPoint, normalVector, unboundMovedIBS, unboundMovedEBS, QSLine, RSLine, PQLine, PRLine, levelElevation, maxLayoutLength, _pointListOfPanels, middleOfLayMid, opositePoint, normalVectorCent, applicationServices, "walls", exteriorBeamLocationLine, interiorBeamLocationLine, layoutStartLocationLine, layoutEndLocationLine, position);

                return true;
            }
            else { return false; }
        }

        /// <summary>
        /// Finds the unit vector, perpendicular in plan to supportLine, that points from the line's
        /// middle into the contour. A half-line along that normal that crosses the other contour
        /// lines an odd number of times starts inside the region, so it points inward. An even or
        /// zero count means it points outward, and the method retries once with the opposite normal.
        /// </summary>
        public static XYZ? GetMoveVector(Line supportLine, List<Line> supportLines, int z, Autodesk.Revit.Creation.Application appCreation, bool reverseVector, ref XYZ directionPoint) {
            XYZ moveVector = null;
            // Unit direction of the side and its midpoint, which is where the test ray starts.
            var monoEBSNormalize = (CurveUtils.GetEndPoint(supportLine, 1) - CurveUtils.GetEndPoint(supportLine, 0)).Normalize();
            var middleOfEBS = 0.5 * (CurveUtils.GetEndPoint(supportLine, 0) + CurveUtils.GetEndPoint(supportLine, 1));

            // Crossing the direction with Z gives a horizontal perpendicular. Example: direction
            // (1,0,0) gives (0,-1,0); reverseVector flips it to (0,1,0).
            var crossX = monoEBSNormalize.CrossProduct(XYZ.BasisZ);

            if (reverseVector) {
                crossX = -crossX;
            }

            var endPointNormal = middleOfEBS + crossX * 100000000;

            var EBSNormal = LineUtils.NewLineBound(middleOfEBS, endPointNormal);
            var normaliseOfEBSNormal = (CurveUtils.GetEndPoint(EBSNormal, 1) - CurveUtils.GetEndPoint(EBSNormal, 0)).Normalize();

            var resultList = new List<XYZ>();

            for (int i = 0; i < supportLines.Count; i++) {
                if (i != z) {
                    // The other side's direction is compared with the ray to choose between a
                    // point crossing and a collinear check.
                    var movedLine = (CurveUtils.GetEndPoint(supportLines[i], 1) - CurveUtils.GetEndPoint(supportLines[i], 0)).Normalize();

                    var parallelVectors = normaliseOfEBSNormal.CrossProduct(movedLine);

                    // Not parallel: the crossing point is collected whenever the call returns one.
                    if (parallelVectors.GetLength() >= 0.0001) {
                        // Nisu paralelne

                        XYZ point = EBSNormal.GetLinesIntersectionPoint(supportLines[i]);

                        if (point != null) {
                            resultList.Add(point);
                        }
                    }
                    else {
                        // Paralelne

                        XYZ middleOfLine = 0.5 * (CurveUtils.GetEndPoint(supportLines[i], 1) + CurveUtils.GetEndPoint(supportLines[i], 0));

                        // Parallel: the side counts as one hit only if its midpoint lies on the
                        // ray, within 0.0001, meaning the two are collinear.
                        XYZ pointMoveLine = ProjectionUtils.GetPointProjected(EBSNormal, middleOfLine);

                        if (middleOfLine.DistanceTo(pointMoveLine) < 0.0001) {
                            resultList.Add(middleOfLine);
                        }
                    }
                }
            }

            // Only an odd, non-zero count is accepted; the first hit becomes the direction point,
            // and the normal is taken from the midpoint toward it.
            if (resultList.Count > 0 && resultList.Count % 2 != 0) {
                directionPoint = resultList[0];
                moveVector = (resultList[0] - middleOfEBS).Normalize();
            }

            // Zero or an even number of hits means the normal points away from the region, so the
            // search repeats once with reverseVector set. When the reversed normal fails too, null
            // is returned.
            if (!reverseVector && ((moveVector == null && resultList.Count == 0) || (resultList.Count > 0 && resultList.Count % 2 == 0))) {
                resultList.Clear();
                moveVector = GetMoveVector(supportLine, supportLines, z, appCreation, true, ref directionPoint);
            }

            return moveVector;
        }

        /// <summary>
        /// Returns true when the given line meets at least one contour line other than the one at
        /// index z. The main method uses it to confirm that each inner side's inward ray still
        /// reaches another side.
        /// </summary>
        public static bool GetIntersections(List<Autodesk.Revit.DB.Line> movedSupportLines, Line line, int z) {
            List<XYZ> resultList = new List<XYZ>();
            for (int i = 0; i < movedSupportLines.Count; i++) {
                if (i != z) {
                    XYZ point = line.GetLinesIntersectionPoint(movedSupportLines[i]);
                    
                    if (point != null) {
                        resultList.Add(point);
                    }
                }
            }

            if (resultList != null && resultList.Count > 0) {
                return true;
            }
            else {
                return false;
            }
        }

        /// <summary>
        /// Shifts a support's plan line to the contour edge used for the floor. moveVector is
        /// expected to point into the contour. Walls and the branch using GetWidthParamForBeam move
        /// inward by half their width and then outward by inpositionWidth. Example: width 0.8 and
        /// imposition 0.1 give a net 0.3 inward. The other two branches apply only the outward
        /// imposition shift to the original line. Supports matching no branch leave lineMoved as
        /// passed in.
        /// </summary>
        public static void GetMovedLineForSupportElement(XYZ moveVector, Element support, double inpositionWidth, Autodesk.Revit.Creation.Application appCreation, Line line, ref Autodesk.Revit.ApplicationServices.Application applicationServices, ref Line lineMoved) {
            if (support is Wall) {
                double wallWidthParameter = Parameters.GetWallWidthByParam(support);

                // Half the width, because the location line runs along the support's centre.
                var moveOffVector = moveVector * (wallWidthParameter / 2);

                lineMoved = line.MoveLine(moveOffVector);

                var moveOffVectorInposition = -moveVector * inpositionWidth;

                lineMoved = lineMoved.MoveLine(moveOffVectorInposition);
            }
            else if (support.Category.Id.IntOrLong() == -2000530) {
                var moveOffVector = moveVector * 0;

                lineMoved = line.MoveLine(moveOffVector);

                var moveOffVectorInposition = -moveVector * inpositionWidth;

                lineMoved = line.MoveLine(moveOffVectorInposition);
            }
            else if (support.Category.Id.IntOrLong() == -2000220) {
                var moveOffVector = moveVector * 0;

                lineMoved = line.MoveLine(moveOffVector);

                var moveOffVectorInposition = -moveVector * inpositionWidth;

                lineMoved = line.MoveLine(moveOffVectorInposition);
            }
            else if (support.Category.Id.IntOrLong() == -2001320) {
                double beamWidthParameter = Parameters.GetWidthParamForBeam(support);

                var moveOffVector = moveVector * (beamWidthParameter / 2);

                lineMoved = line.MoveLine(moveOffVector);

                var moveOffVectorInposition = -moveVector * inpositionWidth;

                lineMoved = lineMoved.MoveLine(moveOffVectorInposition);
            }
        }

        /// <summary>
        /// Same offsetting as the first overload, but the inward direction comes from where a
        /// perpendicular through middlePoint meets unboundLine, and is returned in directionPoint.
        /// If no crossing is returned, directionPoint is left as returned and lineMoved is
        /// unchanged.
        /// </summary>
        public static void GetMovedLineForSupportElement(Element support, double inpositionWidth, Autodesk.Revit.Creation.Application appCreation, Line line, XYZ startPoint, XYZ middlePoint, ref Autodesk.Revit.ApplicationServices.Application applicationServices, Line unboundLine, XYZ normalVector, ref XYZ directionPoint, ref Line lineMoved) {
            // Direction vector from start point of line per pionts 
            var startToMid = middlePoint - startPoint;
            var vectorZ = startToMid.Normalize();
            // normalVector crossed with the line direction gives the in-plane perpendicular;
            // middlePoint + cross × 2 fixes a second point for the unbound probe line.
            var cross = normalVector.CrossProduct(vectorZ);

            var midToP2 = middlePoint + cross * 2;

            var midLine = LineUtils.NewLineBound(middlePoint, midToP2).MakeLineUnbound();

            directionPoint = unboundLine.GetLinesIntersectionPoint(midLine);

            if (directionPoint != null) {
                if (support is Wall) {
                    double wallWidthParameter = Parameters.GetWallWidthByParam(support);

                    var moveOffVector = (directionPoint - middlePoint).Normalize() * (wallWidthParameter / 2);

                    lineMoved = line.MoveLine(moveOffVector);

                    var moveOffVectorInposition = (middlePoint - directionPoint).Normalize() * inpositionWidth;

                    lineMoved = lineMoved.MoveLine(moveOffVectorInposition);
                }
                else if (support.Category.Id.IntOrLong() == -2000530) {
                    var moveOffVector = (directionPoint - middlePoint).Normalize() * 0;

                    lineMoved = line.MoveLine(moveOffVector);

                    var moveOffVectorInposition = (middlePoint - directionPoint).Normalize() * inpositionWidth;

                    lineMoved = line.MoveLine(moveOffVectorInposition);
                }
                else if (support.Category.Id.IntOrLong() == -2000220) {
                    var moveOffVector = (directionPoint - middlePoint).Normalize() * 0;

                    lineMoved = line.MoveLine(moveOffVector);

                    var moveOffVectorInposition = (middlePoint - directionPoint).Normalize() * inpositionWidth;

                    lineMoved = line.MoveLine(moveOffVectorInposition);
                }
                else if (support.Category.Id.IntOrLong() == -2001320) {
                    double beamWidthParameter = Parameters.GetWidthParamForBeam(support);

                    var moveOffVector = (directionPoint - middlePoint).Normalize() * (beamWidthParameter / 2);

                    lineMoved = line.MoveLine(moveOffVector);

                    var moveOffVectorInposition = (middlePoint - directionPoint).Normalize() * inpositionWidth;

                    lineMoved = lineMoved.MoveLine(moveOffVectorInposition);
                }
            }
        }

        /// <summary>
        /// Outputs the support's raw location line plus a copy flattened to levelElevation, with
        /// its start, end and middle points taken from the flattened copy. Walls and the branch
        /// that uses the location curve read that curve. The ReferencePlane branch builds a line
        /// from FreeEnd to BubbleEnd, and the Grid branch uses Grid.Curve. A support matching no
        /// branch leaves every output as passed in.
        /// </summary>
        public static void GetWallLinesForContour(Element support, Autodesk.Revit.Creation.Application appCreation, double levelElevation, ref Line line, ref XYZ startPoint, ref XYZ endPoint, ref XYZ middlePoint, ref Line locationLine) {
            if (support is Wall) {
                LocationCurve locationCurveForWall = support.Location as LocationCurve;
                locationLine = locationCurveForWall.Curve as Line;

                line = locationCurveForWall.Curve as Line;

                // Only X and Y are kept, so supports at different heights still meet in plan at
                // the floor level.
                XYZ point1 = new XYZ(CurveUtils.GetEndPoint(line, 0).X, CurveUtils.GetEndPoint(line, 0).Y, levelElevation);
                XYZ point2 = new XYZ(CurveUtils.GetEndPoint(line, 1).X, CurveUtils.GetEndPoint(line, 1).Y, levelElevation);

                line = LineUtils.NewLineBound(point1, point2);

                startPoint = CurveUtils.GetEndPoint(line, 0);
                endPoint = CurveUtils.GetEndPoint(line, 1);
                middlePoint = LineUtils.GetLineMiddle(line);
            }
            else if (support.Category.Id.IntOrLong() == -2000530) {
                ReferencePlane referencePlane = support as ReferencePlane;

                locationLine = LineUtils.NewLineBound(referencePlane.FreeEnd, referencePlane.BubbleEnd);

                line = LineUtils.NewLineBound(referencePlane.FreeEnd, referencePlane.BubbleEnd);

                XYZ point1 = new XYZ(CurveUtils.GetEndPoint(line, 0).X, CurveUtils.GetEndPoint(line, 0).Y, levelElevation);
                XYZ point2 = new XYZ(CurveUtils.GetEndPoint(line, 1).X, CurveUtils.GetEndPoint(line, 1).Y, levelElevation);

                line = LineUtils.NewLineBound(point1, point2);

                startPoint = CurveUtils.GetEndPoint(line, 0);
                endPoint = CurveUtils.GetEndPoint(line, 1);
                middlePoint = LineUtils.GetLineMiddle(line);
            }
            else if (support.Category.Id.IntOrLong() == -2000220) {
                Grid excGrid = support as Grid;
                Curve excGridCurve = excGrid.Curve;
                locationLine = excGridCurve as Line;
                line = excGridCurve as Line;

                XYZ point1 = new XYZ(CurveUtils.GetEndPoint(line, 0).X, CurveUtils.GetEndPoint(line, 0).Y, levelElevation);
                XYZ point2 = new XYZ(CurveUtils.GetEndPoint(line, 1).X, CurveUtils.GetEndPoint(line, 1).Y, levelElevation);

                line = LineUtils.NewLineBound(point1, point2);

                startPoint = CurveUtils.GetEndPoint(line, 0);
                endPoint = CurveUtils.GetEndPoint(line, 1);
                middlePoint = LineUtils.GetLineMiddle(line);
            }
            else if (support.Category.Id.IntOrLong() == -2001320) {
                LocationCurve locationBeamCurve = support.Location as LocationCurve;
                locationLine = locationBeamCurve.Curve as Line;
                line = locationBeamCurve.Curve as Line;

                XYZ point1 = new XYZ(CurveUtils.GetEndPoint(line, 0).X, CurveUtils.GetEndPoint(line, 0).Y, levelElevation);
                XYZ point2 = new XYZ(CurveUtils.GetEndPoint(line, 1).X, CurveUtils.GetEndPoint(line, 1).Y, levelElevation);

                line = LineUtils.NewLineBound(point1, point2);

                startPoint = CurveUtils.GetEndPoint(line, 0);
                endPoint = CurveUtils.GetEndPoint(line, 1);
                middlePoint = LineUtils.GetLineMiddle(line);
            }
        }

        /// <summary>
        /// Returns the unflattened location line for the same four support kinds. A null support
        /// leaves locationLine unchanged, and any exception while reading it sets locationLine to
        /// null.
        /// </summary>
        public static void GetLocationLineForSupport(Element support, ref Line locationLine) {
            try {
                if (support != null) {
                    if (support is Wall) {
                        LocationCurve locationCurveForWall = support.Location as LocationCurve;
                        locationLine = locationCurveForWall.Curve as Line;
                    }
                    else if (support.Category.Id.IntOrLong() == -2000530) {
                        ReferencePlane referencePlane = support as ReferencePlane;

                        locationLine = LineUtils.NewLineBound(referencePlane.FreeEnd, referencePlane.BubbleEnd);
                    }
                    else if (support.Category.Id.IntOrLong() == -2000220) {
                        Grid excGrid = support as Grid;
                        Curve excGridCurve = excGrid.Curve;
                        locationLine = excGridCurve as Line;
                    }
                    else if (support.Category.Id.IntOrLong() == -2001320) {
                        LocationCurve locationBeamCurve = support.Location as LocationCurve;
                        locationLine = locationBeamCurve.Curve as Line;
                    }
                }
            }
            catch {
                locationLine = null;
            }
        }

        /// <summary>
        /// Like the overload above but with no exception handling, and it then rebuilds the line at
        /// levelElevation so the result lies in the floor plane. A support matching no branch
        /// reaches the flattening with the passed-in line.
        /// </summary>
        public static void GetLocationLineForSupport(Element support, Autodesk.Revit.Creation.Application appCreation, ref Line locationLine, double levelElevation) {
            if (support != null) {
                if (support is Wall) {
                    LocationCurve locationCurveForWall = support.Location as LocationCurve;
                    locationLine = locationCurveForWall.Curve as Line;
                }
                else if (support.Category.Id.IntOrLong() == -2000530) {
                    ReferencePlane referencePlane = support as ReferencePlane;

                    locationLine = LineUtils.NewLineBound(referencePlane.FreeEnd, referencePlane.BubbleEnd);
                }
                else if (support.Category.Id.IntOrLong() == -2000220) {
                    Grid excGrid = support as Grid;
                    Curve excGridCurve = excGrid.Curve;
                    locationLine = excGridCurve as Line;
                }
                else if (support.Category.Id.IntOrLong() == -2001320) {
                    LocationCurve locationBeamCurve = support.Location as LocationCurve;
                    locationLine = locationBeamCurve.Curve as Line;
                }

                XYZ point1 = new XYZ(CurveUtils.GetEndPoint(locationLine, 0).X, CurveUtils.GetEndPoint(locationLine, 0).Y, levelElevation);
                XYZ point2 = new XYZ(CurveUtils.GetEndPoint(locationLine, 1).X, CurveUtils.GetEndPoint(locationLine, 1).Y, levelElevation);

                locationLine = LineUtils.NewLineBound(point1, point2);
            }
        }
    }
}
