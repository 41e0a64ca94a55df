/*
 * Holds one EmployeesFlexiDTO record behind IEntity, starting blank or from a caller's DTO; there
 * is no loading or saving here.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// EmployeesFlexi class
    /// </summary>
	public class EmployeesFlexi : IEntity<EmployeesFlexiDTO>
    {
        #region Constructors
        public EmployeesFlexi()
        {
            data = new EmployeesFlexiDTO();
        }
        /// <summary>
        /// Uses the DTO given, unchecked.
        /// </summary>
        public EmployeesFlexi(EmployeesFlexiDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public EmployeesFlexiDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
