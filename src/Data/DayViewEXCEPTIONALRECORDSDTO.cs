/*
 * Holds one exceptional item row for a day view, bound to DayViewEXCEPTIONALRECORDS by its Entity
 * attribute, with each property carrying a DataMapping attribute. It records money, minutes and
 * count amounts for an item code on a date, along with lock, inclusion and authorisation flags and
 * pay and bill basis values. The clock-number constructor chains to the parameterless one, so both
 * share the same defaults.
 */
using System;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData;

namespace iTimeBusinessLayer.Data
{
    [Entity(typeof(iTimeBusinessLayer.Business.DayViewEXCEPTIONALRECORDS))]
    public class DayViewExceptionalRecordsDTO : IDayViewExceptionalRecordsDTO
    {
        #region Static Variables

        #endregion

        /// <summary>
        /// EXR_ID is the key-marked property and the only one whose first DataMapping flag is
        /// false.
        /// </summary>
        [TableUniqueKey()]
        [DataMapping("EXR_ID", false, false)]
        public int EXR_ID { get; set; }

        [DataMapping("EXR_Clock_No", true, false)]
        public int EXR_Clock_No { get; set; }

        [DataMapping("EXI_Code", true, false)]
        public int? EXI_Code { get; set; }

        [DataMapping("EXR_Money", true, false)]
        public decimal? EXR_Money { get; set; }

        [DataMapping("EXR_Minutes", true, false)]
        public decimal? EXR_Minutes { get; set; }

        [DataMapping("EXR_Count", true, false)]
        public decimal? EXR_Count { get; set; }

        [DataMapping("EXR_Date", true, false)]
        public DateTime? EXR_Date { get; set; }

        /// <summary>
        /// EXR_Include_In_Total is a plain bool while EXR_Is_IHours and EXR_Is_Locked are nullable,
        /// so only the latter two can read null.
        /// </summary>
        [DataMapping("EXR_Include_In_Total", true, false)]
        public bool EXR_Include_In_Total { get; set; }

        [DataMapping("EXR_Is_IHours", true, false)]
        public bool? EXR_Is_IHours { get; set; }

        [DataMapping("EXR_Is_Locked", true, false)]
        public bool? EXR_Is_Locked { get; set; }

        [DataMapping("EXR_Is_Authorised1", true, false)]
        public string EXR_Is_Authorised1 { get; set; }

        [DataMapping("EXR_Is_Authorised2", true, false)]
        public string EXR_Is_Authorised2 { get; set; }

        [DataMapping("EXR_GeoID", true, false)]
        public int? EXR_GeoID { get; set; }

        [DataMapping("EXR_WKD_Code", true, false)]
        public string EXR_WKD_Code { get; set; }

        [DataMapping("CC_Name", true, false)]
        public string CC_Name { get; set; }

        [DataMapping("EXI_Name", true, false)]
        public string EXI_Name { get; set; }

        [DataMapping("CC_Code", true, false)]
        public string CC_Code { get; set; }

        [DataMapping("EXI_Colour", true, false)]
        public string EXI_Colour { get; set; }

        [DataMapping("EXI_Locked", true, false)]
        public char EXI_Locked { get; set; }

        /// <summary>
        /// Here the PBS_ rates and values are int and the pay and bill types are strings, not the
        /// decimal and char used by the absence and activity records, so values moved between these
        /// classes have to be converted.
        /// </summary>
        [DataMapping("PBS_ID", true, false)]
        public int PBS_ID { get; set; }

        [DataMapping("PBS_PayRateBase", true, false)]
        public int PBS_PayRateBase { get; set; }

        [DataMapping("PBS_PayType", true, false)]
        public string PBS_PayType { get; set; }

        [DataMapping("PBS_PayValue", true, false)]
        public int PBS_PayValue { get; set; }

        [DataMapping("PBS_PayRateFinal", true, false)]
        public int PBS_PayRateFinal { get; set; }

        [DataMapping("PBS_BillRateBase", true, false)]
        public int PBS_BillRateBase { get; set; }

        [DataMapping("PBS_BillType", true, false)]
        public string PBS_BillType { get; set; }

        [DataMapping("PBS_BillValue", true, false)]
        public int PBS_BillValue { get; set; }

        [DataMapping("PBS_BillRateFinal", true, false)]
        public int PBS_BillRateFinal { get; set; }

        /// <summary>
        /// WKD_Name is the only mapping here given a fourth argument, the text "Working Days".
        /// </summary>
        [DataMapping("WKD_Name", true, false, "Working Days")]
        public string WKD_Name { get; set; }

        #region Constructors

        /// <summary>
        /// New items default to being counted in the total, authorised "Y" at both levels, and an
        /// empty working-day code.
        /// </summary>
        public DayViewExceptionalRecordsDTO() : base()
        {
            EXR_Include_In_Total = true;
            EXR_Is_Authorised1 = "Y";
            EXR_Is_Authorised2 = "Y";
            EXR_WKD_Code = "";
        }

        /// <summary>
        /// this() runs first, then the clock number and date are set; EXR_Minutes and EXI_Code stay
        /// null.
        /// </summary>
        public DayViewExceptionalRecordsDTO(int clockNo, DateTime shiftDate, string ccCode)
            : this()
        {
            EXR_Clock_No = clockNo;
            EXR_Date = shiftDate;
            // new decimal() is 0m, and the same zero goes into both count and money, so each
            // starts at zero rather than null.
            decimal d = new decimal();
            EXR_Count = d;
            EXR_Money = d;
        }

        #endregion
    }
}
