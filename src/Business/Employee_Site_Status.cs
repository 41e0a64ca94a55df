/*
 * Wraps one Employee_Site_StatusDTO record, created empty or around a given DTO; this class
 * neither loads nor saves it.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Employee_Site_Status class
    /// </summary>
	public class Employee_Site_Status : IEntity<Employee_Site_StatusDTO>
    {
        #region Constructors
        public Employee_Site_Status()
        {
            data = new Employee_Site_StatusDTO();
        }
        /// <summary>
        /// Keeps the caller's DTO as data with no validation.
        /// </summary>
        public Employee_Site_Status(Employee_Site_StatusDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public Employee_Site_StatusDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
