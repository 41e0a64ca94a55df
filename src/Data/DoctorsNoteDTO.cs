using System;
using System.Data.Common;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Helper;
using iTimeBusinessLayer.IData;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;

namespace iTimeBusinessLayer.Data
{
    #region TABLE - DoctorsNote

    /// <summary>
    /// This class is used to manipulate the data in DoctorsNote table
    /// </summary>
    [TableMapping("Doctors Note")]
    [Entity(typeof(DoctorsNote))]
    public class DoctorsNoteDTO : BaseObject<DoctorsNoteDTO>, IDoctorsNoteDTO
    {
        /// <summary>
        /// Gets or sets Doctors Record Id
        /// </summary>
        [TableUniqueKey]
        [DataMapping("DON_Id", false, false)]
        public int DON_Id { get; set; }

        /// <summary>
        /// Gets or sets Doctors Record Payroll Number
        /// </summary>
        [DataMapping("DON_Clock_No")]
        public int? DON_Clock_No { get; set; }

        /// <summary>
        /// Gets or sets Shift Date
        /// </summary>
        [DataMapping("DON_Shift_Date")]
        public DateTime? DON_Shift_Date { get; set; }
    }
    #endregion
}
