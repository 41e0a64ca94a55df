/*
 * Wraps one EmployeesWandsDTO record, made either from a new blank DTO or from one handed in by
 * the caller.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// EmployeesWands class
    /// </summary>
	public class EmployeesWands : IEntity<EmployeesWandsDTO>
    {
        #region Constructors
        public EmployeesWands()
        {
            data = new EmployeesWandsDTO();
        }
        /// <summary>
        /// The passed DTO is stored without any check.
        /// </summary>
        public EmployeesWands(EmployeesWandsDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public EmployeesWandsDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
