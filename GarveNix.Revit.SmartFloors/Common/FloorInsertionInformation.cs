using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace GarveNix.Revit.SmartFloors.Common
{
    /// <summary>
    /// What the layout distribution worked out for one floor, handed on to the insertion.
    /// </summary>
    public class FloorInsertionInformation
    {
        public bool notParallel;
        public bool topShorter;
        public XYZ startPoint;
        public XYZ lastPoint;
        public XYZ normalVector;
        public Line endSupportLine;
        public Line baseSupportLine;
        public Line layoutEndLine;
        public Line endLine;
        public Line baseLine;
        public Line layoutBeginingLine;
        public double levelElevation;
        public double maxLayoutLength;
        public List<LayoutPoints> layoutPoints;
        public XYZ layoutMiddlePoint;
        public XYZ oppositePoint;
        public XYZ layoutDirection;
        public Autodesk.Revit.ApplicationServices.Application applicationServices;
        public string contourType;
        public Line baseSupportLocationLine;
        public Line endSupportLocationLine;
        public Line layoutBeginingLocationLine;
        public Line layoutEndLocationLine;
        public string position;

        public FloorInsertionInformation(bool notParallel, bool topShorter, XYZ startPoint, XYZ lastPoint, XYZ normalVector, Line endSupportLine, Line baseSupportLine, Line layoutEndLine, Line endLine, Line baseLine, Line layoutBeginingLine, double levelElevation, double maxLayoutLength, List<LayoutPoints> layoutPoints, XYZ layoutMiddlePoint, XYZ oppositePoint, XYZ layoutDirection, Autodesk.Revit.ApplicationServices.Application applicationServices, string contourType, Line baseSupportLocationLine, Line endSupportLocationLine, Line layoutBeginingLocationLine, Line layoutEndLocationLine, string position)
        {
            this.notParallel = notParallel;
            this.topShorter = topShorter;
            this.startPoint = startPoint;
            this.lastPoint = lastPoint;
            this.normalVector = normalVector;
            this.endSupportLine = endSupportLine;
            this.baseSupportLine = baseSupportLine;
            this.layoutEndLine = layoutEndLine;
            this.endLine = endLine;
            this.baseLine = baseLine;
            this.layoutBeginingLine = layoutBeginingLine;
            this.levelElevation = levelElevation;
            this.maxLayoutLength = maxLayoutLength;
            this.layoutPoints = layoutPoints;
            this.layoutMiddlePoint = layoutMiddlePoint;
            this.oppositePoint = oppositePoint;
            this.layoutDirection = layoutDirection;
            this.applicationServices = applicationServices;
            this.contourType = contourType;
            this.baseSupportLocationLine = baseSupportLocationLine;
            this.endSupportLocationLine = endSupportLocationLine;
            this.layoutBeginingLocationLine = layoutBeginingLocationLine;
            this.layoutEndLocationLine = layoutEndLocationLine;
            this.position = position;
        }
    }
}
