/*
 * Maps a row of the EXCEPTIONAL RECORDS table for self-service: an item recorded against a clock
 * number on a date, with money, minutes and count amounts, flags and codes. Two more properties
 * hold display names from the Cost Centres and EXCEPTIONAL ITEMS TYPES tables. The parameterless
 * constructor sets defaults. The three-argument constructor calls it first, then fills in the
 * employee, date and cost centre and zeroes the amounts.
 */
using iTimeBusinessLayer.Business.SelfService.Information;
using iTimeBusinessLayer.IData.SelfService.Information;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using System;

namespace iTimeBusinessLayer.Data.SelfService.Information
{
    [TableMapping("EXCEPTIONAL RECORDS")]
    [Entity(typeof(ExceptionalRecords_SS))]
    public class ExceptionalRecordsDTO_SS : BaseObject<ExceptionalRecordsDTO_SS>, IExceptionalRecordsDTO_SS
    {

        #region Mapped

        /// <summary>
        /// EXR_ID is the only property marked TableUniqueKey.
        /// </summary>
        [TableUniqueKey]
        [DataMapping("EXR_ID", false)]
        public int EXR_ID { get; set; }

        [DataMapping("EXR_Clock_No")]
        public int EXR_Clock_No { get; set; }

        [DataMapping("EXR_EXI_Code")]
        public Nullable<int> EXR_EXI_Code { get; set; }

        [DataMapping("EXR_Money")]
        public Nullable<decimal> EXR_Money { get; set; }

        [DataMapping("EXR_Mins")]
        public Nullable<decimal> EXR_Mins { get; set; }

        [DataMapping("EXR_Count")]
        public Nullable<decimal> EXR_Count { get; set; }

        [DataMapping("EXR_Date")]
        public Nullable<DateTime> EXR_Date { get; set; }

        [DataMapping("EXR_Include_In_Total")]
        public bool EXR_Include_In_Total { get; set; }

        [DataMapping("EXR_Is_IHours")]
        public Nullable<bool> EXR_Is_IHours { get; set; }

        [DataMapping("EXR_Is_Locked")]
        public Nullable<bool> EXR_Is_Locked { get; set; }

        [DataMapping("EXR_Is_Authorised1")]
        public string EXR_Is_Authorised1 { get; set; }

        [DataMapping("EXR_Is_Authorised2")]
        public string EXR_Is_Authorised2 { get; set; }

        [DataMapping("EXR_Custom1")]
        public string EXR_Custom1 { get; set; }

        [DataMapping("EXR_CC_Code")]
        public string EXR_CC_Code { get; set; }

        [DataMapping("EXR_GeoID")]
        public Nullable<int> EXR_GeoID { get; set; }

        [DataMapping("EXR_WKD_Code")]
        public string EXR_WKD_Code { get; set; }

        #endregion Mapped

        #region Non Mapped
        /// <summary>
        /// These mappings name a separate table as their fourth argument, unlike the mapped region,
        /// which uses only the column name.
        /// </summary>
        [DataMapping("CC_Name", true, false, "Cost Centres")]
        public string CC_Name { get; set; }

        [DataMapping("EXI_Name", true, false, "EXCEPTIONAL ITEMS TYPES")]
        public string EXI_Name { get; set; }

        #endregion Non Mapped

        #region Constructor

        public ExceptionalRecordsDTO_SS()
        {
            // A new record defaults to being counted in totals and has "Y" in both authorisation
            // fields. The work-day code starts as an empty string rather than null.
            EXR_Include_In_Total = true;
            EXR_Is_Authorised1 = "Y";
            EXR_Is_Authorised2 = "Y";
            EXR_WKD_Code = "";
        }

        public ExceptionalRecordsDTO_SS(int clockNo, DateTime shiftDate, string ccCode)
            : this() // Calls the defualt constructor
        {
            // The chained call has already applied the defaults, so this constructor only adds the
            // employee, date and cost centre. It starts money, minutes and count at zero instead
            // of null, so a fresh record carries zero amounts until they are set.
            EXR_Clock_No = clockNo;
            EXR_Date = shiftDate;
            EXR_CC_Code = ccCode;
            EXR_Count = 0;
            EXR_Mins = 0;
            EXR_Money = 0;
        }

        #endregion
    }
}
