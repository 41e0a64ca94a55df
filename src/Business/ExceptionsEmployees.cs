/*
 * Wraps one ExceptionsEmployeesDTO record, starting from a blank DTO or one supplied by the
 * caller; this class makes no storage calls.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// ExceptionsEmployees class
    /// </summary>
	public class ExceptionsEmployees : IEntity<ExceptionsEmployeesDTO>
    {
        #region Constructors
        public ExceptionsEmployees()
        {
            data = new ExceptionsEmployeesDTO();
        }
        public ExceptionsEmployees(ExceptionsEmployeesDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        /// <summary>
        /// Public and settable, so the record can be read, edited or replaced.
        /// </summary>
        public ExceptionsEmployeesDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
