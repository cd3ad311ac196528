namespace GarveNix.Revit.SmartFloors.Common
{
    /// <summary>
    /// The data a smart floor keeps: the supports it was made on, and the current supports with their
    /// offsets where they were changed.
    /// </summary>
    public class SmartFloor
    {
        public OriginalSupports originalSupports = new OriginalSupports();
        public FloorGeneralInformation floorGeneralInformation = new FloorGeneralInformation();
        public BaseSupport baseSupport;
        public EndSupport endSupport;
        public LayoutBeginingSupport layoutBeginingSupport;
        public LayoutEndSupport layoutEndSupport;
    }
}
