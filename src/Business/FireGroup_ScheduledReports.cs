/*
 * Wraps a FireGroup_ScheduledReportsDTO record as an entity, created either empty or around an
 * existing DTO.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// FireGroup_ScheduledReports class
    /// </summary>
    public class FireGroup_ScheduledReports : IEntity<FireGroup_ScheduledReportsDTO>
    {
        #region Constructors
        public FireGroup_ScheduledReports()
        {
            // Creating the DTO here means a newly built entity never starts with data null.
            data = new FireGroup_ScheduledReportsDTO();
        }
        public FireGroup_ScheduledReports(FireGroup_ScheduledReportsDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public FireGroup_ScheduledReportsDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
