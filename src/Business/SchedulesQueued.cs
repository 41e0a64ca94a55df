using welrobex.Common.Data;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Helper;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// SchedulesQueued class
    /// </summary>
    public class SchedulesQueued : IEntity<SchedulesQueuedDTO>
    {
        #region Constructors
        public SchedulesQueued()
        {
            data = new SchedulesQueuedDTO();
        }
        public SchedulesQueued(SchedulesQueuedDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public SchedulesQueuedDTO data { get; set; }

        #endregion
        #region Methods
        public void SaveRecord()
        {
            data.Save();
            // The database numbers the key, so a key at or below zero after Save means no row
            // was stored.
            if (data.SCQ_Id <= 0)
                LanguageHelper.RaiseException("Error saving record");
        }
        #endregion
    }
}
