using Autodesk.Revit.DB;

namespace GarveNix.Revit.Extentions.Utilities
{
    public static class ParameterUtilsAc
    {
        public static Parameter GetParameter(Element element, BuiltInParameter parameter)
        {
            return element.get_Parameter(parameter);
        }
    }
}
