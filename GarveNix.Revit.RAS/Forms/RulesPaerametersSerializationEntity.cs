/*
 * Pairs a name with a rule parameter set; the constructor makes a new set, and name starts null.
 */
using GarveNix.Revit.RAS.Classes.Area;

namespace GarveNix.Revit.RAS.Forms;

public class RulesPaerametersSerializationEntity
{
    public RuleParameterSet rulesParameters;
    public string name;
    public RulesPaerametersSerializationEntity()
    {
        this.rulesParameters = new RuleParameterSet();
    }
}
