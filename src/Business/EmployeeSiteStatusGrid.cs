/*
 * Wraps one EmployeeSiteStatusGridDTO record for IEntity callers, starting from a blank DTO or
 * from one supplied; no storage calls happen here.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// EmployeeSiteStatusGrid class
    /// </summary>
	public class EmployeeSiteStatusGrid : IEntity<EmployeeSiteStatusGridDTO>
    {
        #region Constructors
        public EmployeeSiteStatusGrid()
        {
            data = new EmployeeSiteStatusGridDTO();
        }
        public EmployeeSiteStatusGrid(EmployeeSiteStatusGridDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        /// <summary>
        /// Public and settable, so callers can read, change or replace the record.
        /// </summary>
        public EmployeeSiteStatusGridDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
