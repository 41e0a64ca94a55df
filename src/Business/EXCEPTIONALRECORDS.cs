/*
 * Wraps an EXCEPTIONALRECORDSDTO for one record that can be built from a clock number, shift date
 * and code, loaded by code, checked, saved and deleted.
 */
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Helper;
using welrobex.Common.Data;
using System;
using System.Runtime.CompilerServices;

namespace iTimeBusinessLayer.Business
{
    public class EXCEPTIONALRECORDS : IEntity<EXCEPTIONALRECORDSDTO>
    {
        public EXCEPTIONALRECORDSDTO data { get; set; }

        public EXCEPTIONALRECORDS()
        {
            data = new EXCEPTIONALRECORDSDTO();
        }

        /// <summary>
        /// The three values go straight to the DTO constructor; nothing is checked here.
        /// </summary>
        public EXCEPTIONALRECORDS(int clockNo, DateTime shiftDate, string ccCode)
        {
            data = new EXCEPTIONALRECORDSDTO(clockNo, shiftDate, ccCode);
        }

        public EXCEPTIONALRECORDS(EXCEPTIONALRECORDSDTO dto)
        {
            data = dto;
        }

        public EXCEPTIONALRECORDS(int code)
        {
            data = DataLayer.GetDataLayer.GetObject<EXCEPTIONALRECORDSDTO>(code);
        }

        public void Validate()
        {
            // Null and zero are both treated as no item chosen. The error is raised with the key
            // "Ignore1", not a field name. SaveRecord does not call this check.
            if (data.EXR_EXI_Code == null || data.EXR_EXI_Code == 0)
                LanguageHelper.RaiseException("No Exception Item selected?", "Ignore1");

        }

        public void SaveRecord()
        {
            data.Save();
            // A non-positive EXR_ID after Save is reported as a failed save.
            if (data.EXR_ID <= 0)
                LanguageHelper.RaiseException("Error saving record");
        }

        public void DeleteRecord()
        {
            data.Delete();
        }
    }
}
