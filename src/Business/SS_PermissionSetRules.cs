/*
 * Holds one SS_PermissionSetRulesDTO in data, either a fresh empty record or the DTO handed in by
 * the caller.
 */
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    public class SS_PermissionSetRules : IEntity<SS_PermissionSetRulesDTO>
    {
        public SS_PermissionSetRulesDTO data { get; set; }

        public SS_PermissionSetRules()
        {
            data = new SS_PermissionSetRulesDTO();
        }

        public SS_PermissionSetRules(SS_PermissionSetRulesDTO dto)
        {
            data = dto;
        }
    }
}
