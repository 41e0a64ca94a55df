using System;
using System.Data.Common;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Helper;
using iTimeBusinessLayer.IData;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;

namespace iTimeBusinessLayer.Data
{
    #region TABLE - Activity_Records_Simultaneous

    /// <summary>
    /// This class is used to manipulate the data in Activity_Records_Simultaneous table
    /// </summary>
    [TableMapping("Activity Records Simultaneous")]
    [Entity(typeof(ActivityRecordsSimultaneous))]
    public class ActivityRecordsSimultaneousDTO : BaseObject<ActivityRecordsSimultaneousDTO>, IActivityRecordsSimultaneousDTO
    {
        #region Constructors
        /// <summary>
        /// Break and clock-in continuation default to false and both authorisation flags to "Y", so
        /// a record built here counts as authorised at both levels unless a caller clears them.
        /// </summary>
        public ActivityRecordsSimultaneousDTO()
        {
            ACR_Continue_Brk = false;
            ACR_Continue_ClockIn = false;
            ACR_Is_Authorised1 =  "Y";
            ACR_Is_Authorised2 = "Y";
        }
        /// <summary>
        /// Builds a placeholder record for one clock number and shift date; the query flag and
        /// shift code come from the caller, and the chained default constructor has already set the
        /// flags.
        /// </summary>
        public ActivityRecordsSimultaneousDTO(int clockNo, DateTime shiftDate, char? query, string shiftCode):this()
        {
            ACR_Clock_No = clockNo;
            ACR_Shift_Date = shiftDate;
            // Start and finish dates both take the shift date, so the record spans zero days until
            // real dates are written.
            ACR_Start_Date = shiftDate;
            // Times carry only a time of day on the fixed date 1 January 1900, keeping the date
            // part separate from ACR_Start_Date; midnight here means no time has been set, so
            // start and finish coincide at 00:00.
            ACR_Start_Time = new DateTime(1900, 1, 1, 0, 0, 0);
            ACR_Finish_Date = shiftDate;
            ACR_Finish_Time = new DateTime(1900, 1, 1, 0, 0, 0);
            // Quantity and factor begin at zero, so the record adds nothing to quantity totals
            // until they are filled in.
            ACR_Quantity = 0;
            // A null query is passed through unchanged and leaves the column empty.
            ACR_Query = query;
            ACR_Factor = 0;
            ACR_WKD_Code = shiftCode;

        }
        #endregion
        /// <summary>
        /// Gets or sets Activity Record Id
        /// </summary>
        [TableUniqueKey]
        [DataMapping("ACR_Id", false, false)]
        public int ACR_Id { get; set; }

        /// <summary>
        /// Gets or sets Activity Record Payroll Number
        /// </summary>
        [DataMapping("ACR_Clock_No")]
        public int? ACR_Clock_No { get; set; }

        /// <summary>
        /// Gets or sets Activity Record Shift Date
        /// </summary>
        [DataMapping("ACR_Shift_Date")]
        public DateTime? ACR_Shift_Date { get; set; }

        /// <summary>
        /// Gets or sets Activity Record Shift Time
        /// </summary>
        [DataMapping("ACR_Time")]
        public int? ACR_Time { get; set; }

        /// <summary>
        /// Gets or sets Activity Record Shift Code
        /// </summary>
        [DataMapping("ACR_WKD_Code")]
        public string ACR_WKD_Code { get; set; }

        /// <summary>
        /// Gets or sets Activity Record Node Code
        /// </summary>
        [DataMapping("ACR_ACT_Code")]
        public string ACR_ACT_Code { get; set; }

        /// <summary>
        /// Gets or sets Activity Record Cost Centre
        /// </summary>
        [DataMapping("ACR_CC_Code")]
        public string ACR_CC_Code { get; set; }

        /// <summary>
        /// Gets or sets Activity Record Break Code
        /// </summary>
        [DataMapping("ACR_BRK_Code")]
        public int? ACR_BRK_Code { get; set; }

        /// <summary>
        /// Gets or sets Activity Record Type
        /// </summary>
        [DataMapping("ACR_Type")]
        public string ACR_Type { get; set; }

        /// <summary>
        /// Gets or sets Activity Record User Id
        /// </summary>
        [DataMapping("ACR_User_Id")]
        public string ACR_User_Id { get; set; }

        /// <summary>
        /// Gets or sets Activity Record Rate Id
        /// </summary>
        [DataMapping("ACR_Rate")]
        public decimal? ACR_Rate { get; set; }

        /// <summary>
        /// Gets or sets Activity Record Factor
        /// </summary>
        [DataMapping("ACR_Factor")]
        public int? ACR_Factor { get; set; }

        /// <summary>
        /// Gets or sets Activity Record Query
        /// </summary>
        [DataMapping("ACR_Query")]
        public char? ACR_Query { get; set; }

        /// <summary>
        /// Gets or sets Activity Record Contracted Flag
        /// </summary>
        [DataMapping("ACR_Contracted")]
        public char? ACR_Contracted { get; set; }

        /// <summary>
        /// Gets or sets Activity Record Start Date
        /// </summary>
        [DataMapping("ACR_Start_Date")]
        public DateTime? ACR_Start_Date { get; set; }

        /// <summary>
        /// Gets or sets Activity Record Start Time
        /// </summary>
        [DataMapping("ACR_Start_Time")]
        public DateTime? ACR_Start_Time { get; set; }

        /// <summary>
        /// Gets or sets Activity Record Finish Date
        /// </summary>
        [DataMapping("ACR_Finish_Date")]
        public DateTime? ACR_Finish_Date { get; set; }

        /// <summary>
        /// Gets or sets Activity Record Finish Time
        /// </summary>
        [DataMapping("ACR_Finish_Time")]
        public DateTime? ACR_Finish_Time { get; set; }

        /// <summary>
        /// Gets or sets Activity Record Clock in Date
        /// </summary>
        [DataMapping("ACR_ClockIn_Date")]
        public DateTime? ACR_ClockIn_Date { get; set; }

        /// <summary>
        /// Gets or sets Activity Record Clock In Time
        /// </summary>
        [DataMapping("ACR_ClockIn_Time")]
        public DateTime? ACR_ClockIn_Time { get; set; }

        /// <summary>
        /// Gets or sets Activity Record Clock Out Date
        /// </summary>
        [DataMapping("ACR_ClockOut_Date")]
        public DateTime? ACR_ClockOut_Date { get; set; }

        /// <summary>
        /// Gets or sets Activity Record Clock Out Time
        /// </summary>
        [DataMapping("ACR_ClockOut_Time")]
        public DateTime? ACR_ClockOut_Time { get; set; }

        /// <summary>
        /// Gets or sets Activity Record Notes
        /// </summary>
        [DataMapping("ACR_Notes")]
        public string ACR_Notes { get; set; }

        /// <summary>
        /// Gets or sets Activity Record Sequence Id
        /// </summary>
        [DataMapping("ACR_SEQ_Id")]
        public int? ACR_SEQ_Id { get; set; }

        /// <summary>
        /// Gets or sets Activity Record Continue Break Flag
        /// </summary>
        [DataMapping("ACR_Continue_Brk")]
        public bool? ACR_Continue_Brk { get; set; }

        /// <summary>
        /// Gets or sets Activity Record Continue ClockIn Flag
        /// </summary>
        [DataMapping("ACR_Continue_ClockIn")]
        public bool? ACR_Continue_ClockIn { get; set; }

        /// <summary>
        /// Gets or sets Activity Record Quantity
        /// </summary>
        [DataMapping("ACR_Quantity")]
        public int? ACR_Quantity { get; set; }

        /// <summary>
        /// Gets or sets Activity Record Authorised Flag
        /// </summary>
        [DataMapping("ACR_Is_Authorised1")]
        public string ACR_Is_Authorised1 { get; set; }

        /// <summary>
        /// Gets or sets Activity Record Authorised Flag
        /// </summary>
        [DataMapping("ACR_Is_Authorised2")]
        public string ACR_Is_Authorised2 { get; set; }

    }

    #endregion
}
