/*
 * Wraps an isysGetEmp_ABS_ABQ_DTO as an IEntity, holding either a freshly created DTO or one
 * handed in by the caller.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Repository;

namespace iTimeBusinessLayer.Business
{
    public class welrobexGetEmp_ABS_ABQ : IEntity<isysGetEmp_ABS_ABQ_DTO>
    {
        /// <summary>
        /// Starts data with a new DTO, so it is non-null here.
        /// </summary>
        public welrobexGetEmp_ABS_ABQ() {        
            data = new isysGetEmp_ABS_ABQ_DTO(); 
        }
        public welrobexGetEmp_ABS_ABQ(isysGetEmp_ABS_ABQ_DTO dto) { data = dto; }
        public isysGetEmp_ABS_ABQ_DTO data { get; set; }
    }
}
