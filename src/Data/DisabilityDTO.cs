/*
 * Describes one Disability row for an employee, keyed by DIB_Id and linked through DIB_Clock_No.
 * Every column except the key is nullable or a reference type, so a row can be built with only the
 * clock number set.
 */
using System;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Data
{
    /// <summary>
    /// DisabilityDTO
    /// </summary>
    [TableMapping("Disability")]
    [Entity(typeof(Disability))]
    public class DisabilityDTO : BaseObject<DisabilityDTO>, IDisabilityDTO
    {
        #region Primary Key

        [TableUniqueKey]
        [DataMapping("DIB_Id", false, false)]
        public int DIB_Id { get; set; }

        #endregion

        [DataMapping("DIB_Clock_No", true, false)]
        public int? DIB_Clock_No { get; set; }

        [DataMapping("DIB_DateFrom", true, false)]
        public DateTime? DIB_DateFrom { get; set; }

        [DataMapping("DIB_DateTo", true, false)]
        public DateTime? DIB_DateTo { get; set; }

        [DataMapping("DIB_Type", true, false)]
        public string DIB_Type { get; set; }

        [DataMapping("DIB_Detail", true, false)]
        public string DIB_Detail { get; set; }

        [DataMapping("DIB_Code", true, false)]
        public int? DIB_Code { get; set; }

        public DisabilityDTO()
        {
            
        }

        /// <summary>
        /// Runs the empty constructor first and then stores the clock number; DIB_Id stays 0 and
        /// the other columns stay null until assigned.
        /// </summary>
        public DisabilityDTO(int clockNo) : this()
        {
            this.DIB_Clock_No = clockNo;
        }
    }
}
