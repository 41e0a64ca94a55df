/*
 * IEntity wrapper whose data is a DayViewExceptionalRecordsDTO; the only constructor creates a new
 * DTO, and callers read or replace it through the public data property.
 */
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Repository;
using static welrobex.Common.Data.DataLayer;
using welrobex.Common.Data;

namespace iTimeBusinessLayer.Business
{
    public class DayViewEXCEPTIONALRECORDS : IEntity<DayViewExceptionalRecordsDTO>
    {
        #region Constructors

        public DayViewEXCEPTIONALRECORDS()
        {
            data = new DayViewExceptionalRecordsDTO();
        }
        #endregion Constructors

        public  DayViewExceptionalRecordsDTO data { get; set; }
    }
}
