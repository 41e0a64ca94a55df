/*
 * Wraps one Schedule_Position_SlotsDTO in data, its only state, built empty for a new record or
 * around a DTO the caller supplies.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Schedule_Position_Slots class
    /// </summary>
    public class Schedule_Position_Slots : IEntity<Schedule_Position_SlotsDTO>
    {
        #region Constructors
        public Schedule_Position_Slots()
        {
            data = new Schedule_Position_SlotsDTO();
        }
        public Schedule_Position_Slots(Schedule_Position_SlotsDTO dto)
        {
            // No null check is made, so a null dto leaves data null.
            data = dto;
        }
        #endregion
        #region Properties
        public Schedule_Position_SlotsDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
