/*
 * Wraps one EmployeeMatchDTO record, created empty or around a caller's DTO, with no loading or
 * saving in this class.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// EmployeeMatch class
    /// </summary>
	public class EmployeeMatch : IEntity<EmployeeMatchDTO>
    {
        #region Constructors
        public EmployeeMatch()
        {
            data = new EmployeeMatchDTO();
        }
        /// <summary>
        /// Stores the given DTO without checks.
        /// </summary>
        public EmployeeMatch(EmployeeMatchDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public EmployeeMatchDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
