/*
 * Entity wrapper over a ValidateStoredProceduresDTO, holding either a new empty DTO or the one
 * given; callers read and set its fields through data.
 */
using iTimeBusinessLayer.Data.SelfService.DB_Schema_Validation;

namespace iTimeBusinessLayer.Business.SelfService
{
    public class ValidateStoredProcedures : IEntity<ValidateStoredProceduresDTO>
    {
        public ValidateStoredProceduresDTO data { get; set; }

        public ValidateStoredProcedures()
        {
            data = new ValidateStoredProceduresDTO();
        }

        public ValidateStoredProcedures(ValidateStoredProceduresDTO dto)
        {
            data = dto;
        }
    }
}
