using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Repository;
using isys.Common.Data.DataLayer;
using isys.Common.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Holder for a DayViewAbsenteeRecordsDTO with no business methods.
    /// </summary>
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
