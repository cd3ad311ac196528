using Autodesk.Revit.DB;

namespace GarveNix.Revit.SmartFloors.Common
{
    /// <summary>
    /// Where one panel or cast-in-place strip starts and ends on the layout line, and the floor type
    /// to insert there.
    /// </summary>
    public class LayoutPoints
    {
        public XYZ startPoint;
        public XYZ endPoint;
        public FloorType floorType;

        public LayoutPoints(XYZ startPoint, XYZ endPoint, FloorType floorType)
        {
            this.startPoint = startPoint;
            this.endPoint = endPoint;
            this.floorType = floorType;
        }
    }
}
