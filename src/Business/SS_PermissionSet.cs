/*
 * Keeps one SS_PermissionSetDTO in data, created empty or taken from the caller, with no other
 * members.
 */
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    public class SS_PermissionSet : IEntity<SS_PermissionSetDTO>
    {
        public SS_PermissionSetDTO data { get; set; }

        public SS_PermissionSet()
        {
            data = new SS_PermissionSetDTO();
        }

        public SS_PermissionSet(SS_PermissionSetDTO dto)
        {
            data = dto;
        }
    }
}
