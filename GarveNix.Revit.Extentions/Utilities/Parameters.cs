using Autodesk.Revit.DB;

namespace GarveNix.Revit.Extentions.Utilities
{
    public static class Parameters
    {
        /// <summary>
        /// The wall's thickness in feet.
        /// </summary>
        public static double GetWallWidthByParam(Element wall)
        {
            return ParameterUtilsAc.GetParameter(wall, BuiltInParameter.WALL_ATTR_WIDTH_PARAM).AsDouble();
        }

        /// <summary>
        /// The section width of the beam's type in feet.
        /// </summary>
        public static double GetWidthParamForBeam(Element beam)
        {
            return ParameterUtilsAc.GetParameter(((FamilyInstance)beam).Symbol, BuiltInParameter.STRUCTURAL_SECTION_COMMON_WIDTH).AsDouble();
        }
    }
}
