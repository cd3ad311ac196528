namespace GarveNix.Revit.RAS.Classes.Area
{
    public class RuleParameterSet
    {
    }
}
