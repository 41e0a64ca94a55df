/*
 * Gives a WorkingDayCompaniesDTO record the entity form used across the business layer, with no
 * behaviour beyond the data property.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// WorkingDayCompanies class
    /// </summary>
	public class WorkingDayCompanies : IEntity<WorkingDayCompaniesDTO>
    {
        #region Constructors
        public WorkingDayCompanies()
        {
            data = new WorkingDayCompaniesDTO();
        }
        /// <summary>
        /// Keeps the caller's record unchecked, null included.
        /// </summary>
        public WorkingDayCompanies(WorkingDayCompaniesDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public WorkingDayCompaniesDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
