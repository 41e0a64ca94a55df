/*
 * Wraps one EmployeesCoreDTO record, built with a new empty DTO or around one the caller passes,
 * and exposes it as data.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// EmployeesCore class
    /// </summary>
	public class EmployeesCore : IEntity<EmployeesCoreDTO>
    {
        #region Constructors
        /// <summary>
        /// Ensures data is not null.
        /// </summary>
        public EmployeesCore()
        {
            data = new EmployeesCoreDTO();
        }
        public EmployeesCore(EmployeesCoreDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public EmployeesCoreDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
