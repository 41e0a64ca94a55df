/*
 * Wraps an EmployeeDeptSDeptDetailsDTO as an IEntity, starting from a new DTO, a DTO passed in by
 * the caller, or one fetched from the shared DataLayer by an integer code; the chosen DTO is then
 * exposed through the publicly settable data property.
 */
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Repository;
using static welrobex.Common.Data.DataLayer;
using welrobex.Common.Data;

namespace iTimeBusinessLayer.Business
{
    public class EmployeeDeptSDeptDetails : IEntity<EmployeeDeptSDeptDetailsDTO>
    {
        #region Constructors

        public EmployeeDeptSDeptDetails()
        {
            data = new EmployeeDeptSDeptDetailsDTO();
        }

        public EmployeeDeptSDeptDetails(EmployeeDeptSDeptDetailsDTO dto)
        {
            data = dto;
        }

        public EmployeeDeptSDeptDetails(int code)
        {
            data = DataLayer.GetDataLayer.GetObject<EmployeeDeptSDeptDetailsDTO>(code);
        }
        #endregion Constructors

        public EmployeeDeptSDeptDetailsDTO data { get; set; }
    }
}
