using System;
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Repository;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Shift_Records class
    /// </summary>
    public class Shift_Records : IEntity<Shift_RecordsDTO>
    {
        #region Constructors
        public Shift_Records()
        {
            data = new Shift_RecordsDTO();
        }
        public Shift_Records(Shift_RecordsDTO dto)
        {
            data = dto;
        }
        /// <summary>
        /// A new, unsaved shift record for the employee, date and working day (shift) code.
        /// </summary>
        public Shift_Records(int clockNo, DateTime shiftDate, string shiftCode, int weekNo)
        {
            data = new Shift_RecordsDTO();
            data.SHR_Clock_No = clockNo;
            data.SHR_Shift_Date = shiftDate;
            data.SHR_WKD_Code = shiftCode;
            data.SHR_Week_No = weekNo;
        }
        #endregion
        #region Properties
        public Shift_RecordsDTO data { get; set; }

        #endregion
        #region Methods
        public void SaveRecord()
        {
            data.Save();
        }

        /// <summary>
        /// The row is keyed by clock number, shift date and working day code, which the
        /// repository deletes by.
        /// </summary>
        public void DeleteRecord()
        {
            Shift_RecordsRepository.Instance.DeleteShiftScheduled(data.SHR_Clock_No, data.SHR_Shift_Date, data.SHR_WKD_Code);
        }
        #endregion
    }
}
