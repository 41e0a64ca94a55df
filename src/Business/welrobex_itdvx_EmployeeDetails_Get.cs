/*
 * Wraps a welrobex_itdvx_EmployeeDetails_Get_DTO as an IEntity, holding either a newly created DTO
 * or one supplied by the caller.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Repository;

namespace iTimeBusinessLayer.Business
{
    public class welrobex_itdvx_EmployeeDetails_Get : IEntity<welrobex_itdvx_EmployeeDetails_Get_DTO>
    {
        public welrobex_itdvx_EmployeeDetails_Get() {        
            data = new welrobex_itdvx_EmployeeDetails_Get_DTO(); 
        }
        /// <summary>
        /// The supplied DTO is stored as given, with no null check.
        /// </summary>
        public welrobex_itdvx_EmployeeDetails_Get(welrobex_itdvx_EmployeeDetails_Get_DTO dto) { data = dto; }
        public welrobex_itdvx_EmployeeDetails_Get_DTO data { get; set; }
    }
}
