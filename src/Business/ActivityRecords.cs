/*
 * Holds one activity-record DTO in data, created empty or around a given DTO, without loading or
 * saving.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// ActivityRecords class
    /// </summary>
	public class ActivityRecords : IEntity<ActivityRecordsDTO>
    {
        #region Constructors
        public ActivityRecords()
        {
            data = new ActivityRecordsDTO();
        }
        public ActivityRecords(ActivityRecordsDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public ActivityRecordsDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
