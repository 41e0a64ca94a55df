/*
 * Maps each row of the EXCEPTIONAL RECORDS table to an object, with EXR_ID as the unique key, and
 * links it to the EXCEPTIONALRECORDS entity type. Most columns are nullable, so a missing value
 * can be told apart from zero. The parameterless constructor sets the authorisation flags to "Y",
 * includes the record in totals and sets an empty WKD code. The second constructor runs that setup
 * first, then fills in the employee, the date and the cost centre and sets the amounts to zero.
 */
namespace iTimeBusinessLayer.Data
{
    using System;

    using welrobex.Common.Data;
    using welrobex.Common.Data.DataAttributes;

    using iTimeBusinessLayer.Business;
    using iTimeBusinessLayer.IData;
    using iTimeBusinessLayer.Helper;

    [TableMapping("EXCEPTIONAL RECORDS")]
    [Entity(typeof(EXCEPTIONALRECORDS))]
    public class EXCEPTIONALRECORDSDTO : BaseObject<EXCEPTIONALRECORDSDTO>, IEXCEPTIONALRECORDSDTO
    {
        [TableUniqueKey]
        [DataMapping("EXR_ID")]
        public int EXR_ID { get; set; }

        [DataMapping("EXR_Clock_No", true)]
        public int EXR_Clock_No { get; set; }

        [DataMapping("EXR_EXI_Code", true)]
        public int? EXR_EXI_Code  { get; set; }

        [DataMapping("EXR_Money", true)]
        public decimal? EXR_Money { get; set; }

        [DataMapping("EXR_Mins", true)]
        public decimal? EXR_Mins { get; set; }

        [DataMapping("EXR_Count", true)]
        public decimal? EXR_Count { get; set; }

        [DataMapping("EXR_Date", true)]
        public DateTime? EXR_Date { get; set; }

        [DataMapping("EXR_Include_In_Total", true)]
        public bool EXR_Include_In_Total { get; set; }

        [DataMapping("EXR_Is_IHours", true)]
        public bool? EXR_Is_IHours { get; set; }

        [DataMapping("EXR_Is_Locked", true)]
        public bool? EXR_Is_Locked { get; set; }

        [DataMapping("EXR_Is_Authorised1", true)]
        public string EXR_Is_Authorised1 { get; set; }

        [DataMapping("EXR_Is_Authorised2", true)]
        public string EXR_Is_Authorised2 { get; set; }

        [DataMapping("EXR_Custom1", true)]
        public string EXR_Custom1 { get; set; }

        [DataMapping("EXR_CC_Code", true)]
        public string EXR_CC_Code { get; set; }

        [DataMapping("EXR_GeoID", true)]
        public int? EXR_GeoID { get; set; }

        [DataMapping("EXR_WKD_Code", true)]
        public string EXR_WKD_Code { get; set; }

        /// <summary>
        /// These defaults apply to every record, including those built by the three-argument
        /// constructor, because that constructor chains to this one.
        /// </summary>
        public EXCEPTIONALRECORDSDTO()
        {
            this.EXR_Include_In_Total = true;
            // Both authorisation flags start as "Y", so a new record counts as authorised at both
            // levels until it is changed.
            this.EXR_Is_Authorised1 = "Y";
            this.EXR_Is_Authorised2 = "Y";
            this.EXR_WKD_Code = "";
        }

        /// <summary>
        /// Chaining to this() first applies the defaults above before the fields here are set. For
        /// example, new EXCEPTIONALRECORDSDTO(1234, d, "A1") gives clock number 1234, date d, cost
        /// centre "A1", count, minutes and money of 0, and both authorisation flags "Y".
        /// EXR_EXI_Code, EXR_GeoID and the other nullable fields stay null.
        /// </summary>
        public EXCEPTIONALRECORDSDTO(int clockNo, DateTime shiftDate, string ccCode) : this()
        {
            this.EXR_Clock_No = clockNo;
            this.EXR_Date = shiftDate;
            this.EXR_CC_Code = ccCode;
            // Count, minutes and money are nullable, so without these lines they would be null
            // rather than 0 on a new record.
            this.EXR_Count = 0;
            this.EXR_Mins = 0;
            this.EXR_Money = 0;
        }
    }
}
