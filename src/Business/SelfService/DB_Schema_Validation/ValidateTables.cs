/*
 * Entity wrapper over a ValidateTablesDTO; data holds a fresh empty DTO or the one passed to the
 * constructor.
 */
using iTimeBusinessLayer.Data.SelfService.DB_Schema_Validation;

namespace iTimeBusinessLayer.Business.SelfService
{
    public class ValidateTables : IEntity<ValidateTablesDTO>
    {
        public ValidateTablesDTO data { get; set; }

        public ValidateTables()
        {
            data = new ValidateTablesDTO();
        }

        public ValidateTables(ValidateTablesDTO dto)
        {
            data = dto;
        }
    }
}
