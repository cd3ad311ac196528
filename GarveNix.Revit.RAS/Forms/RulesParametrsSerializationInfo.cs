/*
 * Holds named rule entries plus a default rule name.
 */
using System.Collections.Generic;

namespace GarveNix.Revit.RAS.Forms
{
    public class RulesParametrsSerializationInfo
    {
        public List<RulesPaerametersSerializationEntity> rules;
        public string defaultRuleName;
        public RulesParametrsSerializationInfo()
        {
            // Starts empty, not null, so entries can be added at once.
            this.rules = new List<RulesPaerametersSerializationEntity>();
        }
    }
}
