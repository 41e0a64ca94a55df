using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    public class SS_Rules : IEntity<SS_RulesDTO>
    {
        /// <summary>
        /// The longest booking a length rule allows, parsed from the rule value.
        /// </summary>
        public enum MaxLength { None, FullDaysOnly, FullHalfDaysOnly, FullOrMultiOnly }

        public SS_RulesDTO data { get; set; }

        public string RuleValue
        {
            get { return data.SRS_Value; }
        }

        /// <summary>
        /// The rule's flag names its type, e.g. "HolReqType".
        /// </summary>
        public string RuleType
        {
            get { return data.SRS_Flag; }
        }

        public SS_Rules()
        {
            data = new SS_RulesDTO();
        }

        public SS_Rules(SS_RulesDTO dto)
        {
            data = dto;
        }
    }
}
