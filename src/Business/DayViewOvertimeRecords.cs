/*
 * Holds a DayViewOvertimeRecordsDTO as an IEntity; the parameterless constructor creates a new
 * DTO, which callers read or replace through the public data property.
 */
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Repository;
using static welrobex.Common.Data.DataLayer;
using welrobex.Common.Data;

namespace iTimeBusinessLayer.Business
{
    public class DayViewOvertimeRecords : IEntity<DayViewOvertimeRecordsDTO>
    {
        #region Constructors

        public DayViewOvertimeRecords()
        {
            data = new DayViewOvertimeRecordsDTO();
        }
        #endregion Constructors

        public DayViewOvertimeRecordsDTO data { get; set; }
    }
}
