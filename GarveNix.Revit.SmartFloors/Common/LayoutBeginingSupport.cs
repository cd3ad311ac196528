namespace GarveNix.Revit.SmartFloors.Common
{
    /// <summary>
    /// The floor's current layout begining support: its stored id and its offset in feet.
    /// </summary>
    public class LayoutBeginingSupport
    {
        public long? layoutBeginingId;
        public double layoutBeginingOffset;
    }
}
