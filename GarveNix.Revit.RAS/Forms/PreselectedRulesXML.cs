/*
 * Keeps the rule list XML file name in one static, reassignable field.
 */
namespace GarveNix.Revit.RAS.Forms;

public static class PreselectedRulesXML
{
    public static string xmlFileName = "RuleList.xml";
}
