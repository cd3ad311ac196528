namespace GarveNix.Revit.SmartFloors.Common
{
    /// <summary>
    /// The stored ids of the supports the floor was made on; null where none was stored.
    /// </summary>
    public class OriginalSupports
    {
        public long? originalBaseSupportId;
        public long? originalEndSupportId;
        public long? originalLayoutBeginingId;
        public long? originalLayoutEndId;
    }
}
