/*
 * Maps the Higher Education table, keyed by HIG_Id, and links it to the HigherEducation entity
 * type. Each row records an optional clock number, a date range, a type and detail text. A second
 * constructor creates a row already tied to one employee.
 */
namespace iTimeBusinessLayer.Data
{
    using System;
    using welrobex.Common.Data;
    using welrobex.Common.Data.DataAttributes;
    using iTimeBusinessLayer.Business;
    using iTimeBusinessLayer.IData;

    [TableMapping("Higher Education")]
    [Entity(typeof(HigherEducation))]
    public class HigherEducationDTO : BaseObject<HigherEducationDTO>, iTimeBusinessLayer.IData.IHigherEducationDTO
    {
        [TableUniqueKey]
        [DataMapping("HIG_Id")]
        public int HIG_Id { get; set; }

        [DataMapping("HIG_Clock_no", true)]
        public int? HIG_Clock_no { get; set; }

        [DataMapping("HIG_DateFrom", true)]
        public DateTime? HIG_DateFrom { get; set; }

        [DataMapping("HIG_DateTo", true)]
        public DateTime? HIG_DateTo { get; set; }

        [DataMapping("HIG_Type", true)]
        public string HIG_Type { get; set; }

        [DataMapping("HIG_Detail", true)]
        public string HIG_Detail { get; set; }

        public HigherEducationDTO() { }

        /// <summary>
        /// The constructor chains to the empty parameterless one and then sets only the clock
        /// number. The id stays 0, and the dates, type and detail stay null.
        /// </summary>
        public HigherEducationDTO(int clockNo) : this()
        {
            this.HIG_Clock_no = clockNo;
        }
    }
}
