namespace GarveNix.Revit.SmartFloors.Common
{
    /// <summary>
    /// The floor's current end support: its stored id and its offset in feet.
    /// </summary>
    public class EndSupport
    {
        public long? endSupportId;
        public double endSupportOffset;
    }
}
