/*
 * IEntity wrapper for a DayViewActivityRecordsDTO; the parameterless constructor creates a new DTO
 * so data is set until a caller assigns another through the setter.
 */
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Repository;
using static welrobex.Common.Data.DataLayer;
using welrobex.Common.Data;

namespace iTimeBusinessLayer.Business
{
    public class DayViewActivityRecords : IEntity<DayViewActivityRecordsDTO>
    {
        #region Constructors

        public DayViewActivityRecords()
        {
            data = new DayViewActivityRecordsDTO();
        }
        #endregion Constructors

        public DayViewActivityRecordsDTO data { get; set; }
    }
}
