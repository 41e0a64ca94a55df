/*
 * Wraps one row of its matching DTO type as an IEntity, created blank or handed in. The class runs
 * no query, so any field values come from the caller or from Wrap.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// welrobex_itime_Employee_SiteScheduled_List class
    /// </summary>
	public class welrobex_itime_Employee_SiteScheduled_List : IEntity<welrobex_itime_Employee_SiteScheduled_ListDTO>
    {
        #region Constructors
        public welrobex_itime_Employee_SiteScheduled_List()
        {
            data = new welrobex_itime_Employee_SiteScheduled_ListDTO();
        }
        /// <summary>
        /// Keeps the supplied row without checking it, so data can be null after this constructor.
        /// </summary>
        public welrobex_itime_Employee_SiteScheduled_List(welrobex_itime_Employee_SiteScheduled_ListDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public welrobex_itime_Employee_SiteScheduled_ListDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
