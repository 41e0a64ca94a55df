/*
 * Carries a single stored-procedure name, SPName, under the table mapping
 * Validate_Stored_Procedures; unlike the BaseObject-derived types here, it implements only its
 * interface.
 */
using iTimeBusinessLayer.IData.SelfService.DB_Schema_Validation;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.Business.SelfService;

namespace iTimeBusinessLayer.Data.SelfService.DB_Schema_Validation
{
    [TableMapping("Validate_Stored_Procedures")]
    [Entity(typeof(ValidateStoredProcedures))]
    public class ValidateStoredProceduresDTO : IValidateStoredProceduresDTO
    {
        [DataMapping("SPName", true, false)]
        public string SPName { get; set; }
    }
    
}
