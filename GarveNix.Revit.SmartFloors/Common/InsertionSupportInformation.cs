using Autodesk.Revit.DB;

namespace GarveNix.Revit.SmartFloors.Common
{
    /// <summary>
    /// The four supports of a floor, their bearing widths (impositions), its level and its panels.
    /// </summary>
    public class InsertionSupportInformation
    {
        public Element baseSupport;
        public Element endSupport;
        public Element layoutBeginingSupport;
        public Element layoutEndSupport;
        public Level level;
        public double floorOffset;
        public double baseImposition;
        public double endImposition;
        public double layoutBeginingImposition;
        public double layoutEndImposition;
        public double panelWidth;
        public FloorType precastFloorType;
        public FloorType castInPlaceFloorType;
    }
}
