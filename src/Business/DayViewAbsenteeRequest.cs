/*
 * Holds a DayViewAbsenteeRequestDTO as an IEntity; the only constructor creates a new DTO, which
 * callers read or replace through the public data property.
 */
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Repository;
using static welrobex.Common.Data.DataLayer;
using welrobex.Common.Data;

namespace iTimeBusinessLayer.Business
{
    public class DayViewAbsenteeRequest : IEntity<DayViewAbsenteeRequestDTO>
    {
        #region Constructors

        public DayViewAbsenteeRequest()
        {
            data = new DayViewAbsenteeRequestDTO();
        }
        #endregion Constructors

        public DayViewAbsenteeRequestDTO data { get; set; }
    }
}
