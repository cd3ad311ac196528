namespace GarveNix.Revit.SmartFloors.Common
{
    /// <summary>
    /// The floor's current layout end support: its stored id and its offset in feet.
    /// </summary>
    public class LayoutEndSupport
    {
        public long? layoutEndId;
        public double layoutEndOffset;
    }
}
