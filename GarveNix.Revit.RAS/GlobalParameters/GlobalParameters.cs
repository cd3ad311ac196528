using System.Globalization;

namespace GarveNix.Revit.RAS.GlobalParameters
{
    public static class GlobalParameters
    {
        /// <summary>
        /// True where the airflow commands serve the current region's rules, which they do for Spain.
        /// </summary>
        public static bool CheckIfCurrentRegionIsSupported()
        {
            return RegionInfo.CurrentRegion.TwoLetterISORegionName == "ES";
        }
    }
}
