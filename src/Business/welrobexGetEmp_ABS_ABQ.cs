using welrobex.Common.Data;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Repository;
using iTimeBusinessLayer.Base;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Wraps one DTO behind IEntity; the parameterless constructor ensures data is never null
    /// unless a caller assigns null.
    /// </summary>
    public class welrobexGetEmp_ABS_ABQ : IEntity<welrobexGetEmp_ABS_ABQ_DTO>
    {
        public welrobexGetEmp_ABS_ABQ() {        
            data = new welrobexGetEmp_ABS_ABQ_DTO(); 
        }
        /// <summary>
        /// Stores the given DTO as is, so a null dto leaves data null.
        /// </summary>
        public welrobexGetEmp_ABS_ABQ(welrobexGetEmp_ABS_ABQ_DTO dto) { data = dto; }
        public welrobexGetEmp_ABS_ABQ_DTO data { get; set; }
    }
}
