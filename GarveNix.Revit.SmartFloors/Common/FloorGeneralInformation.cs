namespace GarveNix.Revit.SmartFloors.Common
{
    public class FloorGeneralInformation
    {
        /// <summary>
        /// True once the floor was cut, so its current supports replace the original ones.
        /// </summary>
        public bool cut;
    }
}
