/*
 * IEntity wrapper holding a DayViewAbsenteeRecordsDTO; the parameterless constructor supplies a
 * new DTO, and callers read or replace it through the public data property.
 */
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Repository;
using static welrobex.Common.Data.DataLayer;
using welrobex.Common.Data;

namespace iTimeBusinessLayer.Business
{
    public class DayViewAbsenteeRecords : IEntity<DayViewAbsenteeRecordsDTO>
    {
        #region Constructors

        public DayViewAbsenteeRecords()
        {
            data = new DayViewAbsenteeRecordsDTO();
        }
        #endregion Constructors

        public  DayViewAbsenteeRecordsDTO data { get; set; }
    }
}
