using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace GarveNix.Revit.SmartFloors.Common
{
    public class PointsCollector
    {
        /// <summary>
        /// Lays the precast panels one after another from middleOfLayMid along normalVectorCent. A
        /// positive leftover gap becomes one cast-in-place strip of that width: before the panels for
        /// "start", after the first midFloor panels for "middle", and after all of them for "end" or any
        /// other position.
        /// </summary>
        public List<LayoutPoints> GetMiddleLayoutLinePoints(FloorType precastFloorType, FloorType castInPlaceFloorType, string position, int numberOfFloorPanels, int midFloor, double maxLayoutLength, double panelWidth, double linePLayDist, XYZ middleOfLayMid, XYZ opositePoint, XYZ normalVectorCent)
        {
            var layoutPoints = new List<LayoutPoints>();
            var startPoint = middleOfLayMid;
            var panelsBeforeStrip = position == "start" ? 0 : position == "middle" ? midFloor : numberOfFloorPanels;

            void Lay(double width, FloorType floorType)
            {
                var endPoint = startPoint + normalVectorCent * width;
                layoutPoints.Add(new LayoutPoints(startPoint, endPoint, floorType));
                startPoint = endPoint;
            }

            for (int i = 0; i <= numberOfFloorPanels; i++)
            {
                if (i == panelsBeforeStrip && linePLayDist > 0)
                {
                    Lay(linePLayDist, castInPlaceFloorType);
                }
                if (i < numberOfFloorPanels)
                {
                    Lay(panelWidth, precastFloorType);
                }
            }
            return layoutPoints;
        }
    }
}
