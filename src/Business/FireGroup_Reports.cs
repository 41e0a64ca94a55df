/*
 * Wraps a FireGroup_ReportsDTO record as an entity, built empty or around a DTO the caller
 * supplies.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// FireGroup_Reports class
    /// </summary>
	public class FireGroup_Reports : IEntity<FireGroup_ReportsDTO>
    {
        #region Constructors
        public FireGroup_Reports()
        {
            data = new FireGroup_ReportsDTO();
        }
        public FireGroup_Reports(FireGroup_ReportsDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        /// <summary>
        /// The setter is public, so callers can swap the wrapped record at any time after
        /// construction.
        /// </summary>
        public FireGroup_ReportsDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
