/*
 * Wraps a FireGroup_ScheduledReportsSavedDTO record as an entity and reaches it only through the
 * data property.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// FireGroup_ScheduledReportsSaved class
    /// </summary>
    public class FireGroup_ScheduledReportsSaved : IEntity<FireGroup_ScheduledReportsSavedDTO>
    {
        #region Constructors
        public FireGroup_ScheduledReportsSaved()
        {
            data = new FireGroup_ScheduledReportsSavedDTO();
        }
        public FireGroup_ScheduledReportsSaved(FireGroup_ScheduledReportsSavedDTO dto)
        {
            // The argument is stored unchecked, so a null DTO passed in leaves data null, and
            // later field reads through it will fail.
            data = dto;
        }
        #endregion
        #region Properties
        public FireGroup_ScheduledReportsSavedDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
