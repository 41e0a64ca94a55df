/*
 * Wraps a RefusedHolidayDTO so one record can be created, loaded by code, saved or deleted.
 * Validate takes a key but does nothing.
 */
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Helper;
using welrobex.Common.Data;
using System.Runtime.CompilerServices;

namespace iTimeBusinessLayer.Business
{
    public class Refused_Holiday : IEntity<RefusedHolidayDTO>
    {
        public RefusedHolidayDTO data { get; set; }

        public Refused_Holiday()
        {
            data = new RefusedHolidayDTO();
        }

        public Refused_Holiday(RefusedHolidayDTO dto)
        {
            data = dto;
        }

        public Refused_Holiday(int code)
        {
            data = DataLayer.GetDataLayer.GetObject<RefusedHolidayDTO>(code);
        }

        public void Validate(string key)
        {
        }
        public void SaveRecord()
        {
            data.Save();
            // Only a key of exactly 0 counts as a failed save; a negative RFH_HolidayRefusedID
            // passes this check.
            if (data.RFH_HolidayRefusedID == 0)
                LanguageHelper.RaiseException("Error saving record");

        }

        public void DeleteRecord()
        {
            data.Delete();
        }
    }
}
