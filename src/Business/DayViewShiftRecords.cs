/*
 * IEntity wrapper holding a DayViewShift_RecordsDTO; the only constructor creates a new DTO, which
 * callers read or replace through the public data property.
 */
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Repository;
using static welrobex.Common.Data.DataLayer;
using welrobex.Common.Data;

namespace iTimeBusinessLayer.Business
{
    public class DayViewShiftRecords : IEntity<DayViewShift_RecordsDTO>
    {
        #region Constructors

        public DayViewShiftRecords()
        {
            data = new DayViewShift_RecordsDTO();
        }
        #endregion Constructors

        public DayViewShift_RecordsDTO data { get; set; }
    }
}
