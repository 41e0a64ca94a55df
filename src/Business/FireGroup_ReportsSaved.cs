/*
 * Wraps a FireGroup_ReportsSavedDTO record as an entity; the data property is the only access to
 * its fields.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// FireGroup_ReportsSaved class
    /// </summary>
	public class FireGroup_ReportsSaved : IEntity<FireGroup_ReportsSavedDTO>
    {
        #region Constructors
        public FireGroup_ReportsSaved()
        {
            data = new FireGroup_ReportsSavedDTO();
        }
        public FireGroup_ReportsSaved(FireGroup_ReportsSavedDTO dto)
        {
            // No check is made on the argument, so a null DTO gives an entity whose data is null.
            data = dto;
        }
        #endregion
        #region Properties
        public FireGroup_ReportsSavedDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
