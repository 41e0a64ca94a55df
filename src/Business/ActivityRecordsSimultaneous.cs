/*
 * Holds one simultaneous activity-record DTO in data, created empty or around a given DTO, with no
 * loading or saving here.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// ActivityRecordsSimultaneous class
    /// </summary>
	public class ActivityRecordsSimultaneous : IEntity<ActivityRecordsSimultaneousDTO>
    {
        #region Constructors
        public ActivityRecordsSimultaneous()
        {
            data = new ActivityRecordsSimultaneousDTO();
        }
        public ActivityRecordsSimultaneous(ActivityRecordsSimultaneousDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public ActivityRecordsSimultaneousDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
