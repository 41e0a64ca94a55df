/*
 * Maps rows of the Exceptions table, keyed by EXC_Code, and links them to the Exceptions entity
 * type. Unlike most DTOs here, it derives from BaseKeyWrite rather than BaseObject. Each row
 * records a type code, an optional clock number, a terminal, raise and critical flags, and
 * separate date, time and shift-date values with detail text.
 */
namespace iTimeBusinessLayer.Data
{
    using System;

    using welrobex.Common.Data;
    using welrobex.Common.Data.DataAttributes;

    using iTimeBusinessLayer.Business;
    using iTimeBusinessLayer.IData;
    using iTimeBusinessLayer.Helper;

    [TableMapping("Exceptions")]
    [Entity(typeof(Exceptions))]
    public class ExceptionsDTO : BaseKeyWrite<ExceptionsDTO>, IExceptionsDTO
    {
        [DataMapping("EXC_Code")]
        [TableUniqueKey]
        public int EXC_Code { get; set; }

        [DataMapping("EXC_EXT_Code", true)]
        public string EXC_EXT_Code { get; set; }

        [DataMapping("EXC_Clock_No", true)]
        public int? EXC_Clock_No { get; set; }

        [DataMapping("EXC_Terminal", true)]
        public string EXC_Terminal { get; set; }

        /// <summary>
        /// EXC_Raise and EXC_Critical are non-nullable chars that the constructor does not set, so
        /// on a new object they hold '\0' until assigned.
        /// </summary>
        [DataMapping("EXC_Raise", true)]
        public char EXC_Raise { get; set; }

        [DataMapping("EXC_Critical", true)]
        public char EXC_Critical { get; set; }

        [DataMapping("EXC_Id", true)]
        public string EXC_Id { get; set; }

        /// <summary>
        /// EXC_Date and EXC_Time are separate nullable DateTime columns, and EXC_Shift_Date is a
        /// third.
        /// </summary>
        [DataMapping("EXC_Date", true)]
        public DateTime? EXC_Date { get; set; }

        [DataMapping("EXC_Time", true)]
        public DateTime? EXC_Time { get; set; }

        [DataMapping("EXC_Detail", true)]
        public string EXC_Detail { get; set; }

        [DataMapping("EXC_Shift_Date", true)]
        public DateTime? EXC_Shift_Date { get; set; }

        [DataMapping("EXC_WKD_Code", true)]
        public string EXC_WKD_Code { get; set; }

        public ExceptionsDTO()
        {
            // The WKD code starts as an empty string, in the same way as EXR_WKD_Code in
            // EXCEPTIONALRECORDSDTO.
            this.EXC_WKD_Code = "";
        }
    }
}
