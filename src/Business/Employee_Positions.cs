/*
 * Holds one Employee_PositionsDTO record, either freshly created and empty or passed in by the
 * caller, without persistence methods.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Employee_Positions class
    /// </summary>
	public class Employee_Positions : IEntity<Employee_PositionsDTO>
    {
        #region Constructors
        /// <summary>
        /// Leaves data set to a blank DTO.
        /// </summary>
        public Employee_Positions()
        {
            data = new Employee_PositionsDTO();
        }
        public Employee_Positions(Employee_PositionsDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public Employee_PositionsDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
