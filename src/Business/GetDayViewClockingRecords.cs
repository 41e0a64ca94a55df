/*
 * Wraps a DayViewClockingRecordsDTO as an IEntity; it either creates a new DTO or keeps the one a
 * caller passes in, and exposes it through the public data property.
 */
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Repository;
using static welrobex.Common.Data.DataLayer;
using welrobex.Common.Data;

namespace iTimeBusinessLayer.Business
{
    public class GetDayViewClockingRecords : IEntity<DayViewClockingRecordsDTO>
    {
        #region Constructors

        public GetDayViewClockingRecords()
        {
            data = new DayViewClockingRecordsDTO();
        }

        public GetDayViewClockingRecords(DayViewClockingRecordsDTO dto)
        {
            data = dto;
        }
        #endregion Constructors

        public DayViewClockingRecordsDTO data { get; set; }
    }
}
