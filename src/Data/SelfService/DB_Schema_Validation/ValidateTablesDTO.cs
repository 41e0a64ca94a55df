/*
 * Carries a single table name, TBName, under the table mapping Validate_Tables, linked by the
 * Entity attribute to ValidateTables.
 */
using iTimeBusinessLayer.IData.SelfService.DB_Schema_Validation;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.Business.SelfService;

namespace iTimeBusinessLayer.Data.SelfService.DB_Schema_Validation
{
    [TableMapping("Validate_Tables")]
    [Entity(typeof(ValidateTables))]
    public class ValidateTablesDTO : IValidateTablesDTO
    {
        [DataMapping("TBName", true, false)]
        public string TBName { get; set; }
    }
    
}
