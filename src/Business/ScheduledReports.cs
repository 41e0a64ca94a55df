/*
 * Wraps a ScheduledReportsDTO as an IEntity, holding either a new empty DTO or the one given. It
 * adds no behaviour of its own, so callers work on the DTO through data.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// ScheduledReports class
    /// </summary>
    public class ScheduledReports : IEntity<ScheduledReportsDTO>
    {
        #region Constructors
        public ScheduledReports()
        {
            // Starts with an empty DTO rather than leaving data null.
            data = new ScheduledReportsDTO();
        }
        public ScheduledReports(ScheduledReportsDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public ScheduledReportsDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
