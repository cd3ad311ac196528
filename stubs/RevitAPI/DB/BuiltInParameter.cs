// Stand-in for Revit's BuiltInParameter (Autodesk.Revit.DB): the parameters the suite reads.
namespace Autodesk.Revit.DB;

public enum BuiltInParameter
{
    FLOOR_HEIGHTABOVELEVEL_PARAM,
    WALL_ATTR_WIDTH_PARAM,
    STRUCTURAL_SECTION_COMMON_WIDTH
}
