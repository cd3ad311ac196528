namespace GarveNix.Revit.SmartFloors.Common
{
    /// <summary>
    /// The floor's current base support: its stored id and its offset in feet.
    /// </summary>
    public class BaseSupport
    {
        public long? baseSupportId;
        public double baseSupportOffset;
    }
}
