/*
 * Wraps one SS_RuleSetDTO in data, built empty or around a DTO the caller supplies.
 */
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    public class SS_RuleSet : IEntity<SS_RuleSetDTO>
    {
        public SS_RuleSetDTO data { get; set; }

        public SS_RuleSet()
        {
            data = new SS_RuleSetDTO();
        }

        public SS_RuleSet(SS_RuleSetDTO dto)
        {
            data = dto;
        }
    }
}
