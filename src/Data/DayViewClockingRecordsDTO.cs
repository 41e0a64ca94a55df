/*
 * Holds one clocking row for a day view, bound to GetDayViewClockingRecords by its Entity
 * attribute, with each property carrying a DataMapping attribute of the same name. Besides the
 * clock number, type, terminal, date and time, it carries job, sequence, client and terminal names
 * and two separate cost-centre names.
 */
using iTimeBusinessLayer.IData;
using welrobex.Common.Data.DataAttributes;
using System;

namespace iTimeBusinessLayer.Data
{
    [Entity(typeof(iTimeBusinessLayer.Business.GetDayViewClockingRecords))]
    public class DayViewClockingRecordsDTO : IDayViewClockingRecords
    {
        #region Static Variables

        #endregion

        /// <summary>
        /// Unlike the other day-view classes, CLK_Id has no TableUniqueKey attribute, though its
        /// first DataMapping flag is false like theirs.
        /// </summary>
        [DataMapping("CLK_Id", false, false)]
        public int CLK_Id { get; set; }

        [DataMapping("CLK_Clock_No", true, false)]
        public int? CLK_Clock_No { get; set; }

        [DataMapping("CLK_Type", true, false)]
        public string CLK_Type { get; set; }

        [DataMapping("CLK_Terminal", true, false)]
        public string CLK_Terminal { get; set; }

        [DataMapping("CLK_Date", true, false)]
        public DateTime? CLK_Date { get; set; }

        [DataMapping("CLK_Time", true, false)]
        public DateTime? CLK_Time { get; set; }

        [DataMapping("CLK_GeoID", true, false)]
        public int? CLK_GeoID { get; set; }

        [DataMapping("ACT_Name", true, false)]
        public string ACT_Name { get; set; }

        [DataMapping("JOB_Name", true, false)]
        public string JOB_Name { get; set; }

        [DataMapping("SEL_Description", true, false)]
        public string SEL_Description { get; set; }

        [DataMapping("CLI_Number", true, false)]
        public string CLI_Number { get; set; }

        [DataMapping("TER_Name", true, false)]
        public string TER_Name { get; set; }

        [DataMapping("JOB_Code", true, false)]
        public string JOB_Code { get; set; }

        [DataMapping("SEQ_Code", true, false)]
        public string SEQ_Code { get; set; }

        [DataMapping("CLI_Unregistered", true, false)]
        public string CLI_Unregistered { get; set; }

        /// <summary>
        /// CLK_CC_Name and CLI_CC_Name are separate mapped fields, so the two cost-centre names can
        /// differ within one row.
        /// </summary>
        [DataMapping("CLK_CC_Name", true, false)]
        public string CLK_CC_Name { get; set; }

        [DataMapping("CLI_CC_Name", true, false)]
        public string CLI_CC_Name { get; set; }

        [DataMapping("CLK_WKD_Code", true, false)]
        public string CLK_WKD_Code { get; set; }

        #region Constructors

        /// <summary>
        /// No defaults are set: CLK_Id starts at 0 and every other property at null.
        /// </summary>
        public DayViewClockingRecordsDTO()
        {
        }

        #endregion
    }
}
