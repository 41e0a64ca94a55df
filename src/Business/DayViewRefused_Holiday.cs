/*
 * Wraps a DayViewRefusedHolidayDTO as an IEntity, built from a new DTO, a supplied DTO, or a
 * record the shared DataLayer loads by an integer code, and declares a Validate method taking a
 * key.
 */
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Repository;
using static welrobex.Common.Data.DataLayer;
using welrobex.Common.Data;

namespace iTimeBusinessLayer.Business
{
    public class DayViewRefused_Holiday : IEntity<DayViewRefusedHolidayDTO>
    {
        #region Constructors

        public DayViewRefused_Holiday()
        {
            data = new DayViewRefusedHolidayDTO();
        }
        
        public DayViewRefused_Holiday(DayViewRefusedHolidayDTO dto)
        {
            data = dto;
        }

        public DayViewRefused_Holiday(int code)
        {
            // GetObject receives the code as the record's key, and whatever it returns becomes
            // data directly.
            data = DataLayer.GetDataLayer.GetObject<DayViewRefusedHolidayDTO>(code);
        }
        #endregion Constructors

        public DayViewRefusedHolidayDTO data { get; set; }

        #region Business Methods

        public void Validate(string key)
        {          
        }
        
        #endregion Business Methods
    }
}
