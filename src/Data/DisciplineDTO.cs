/*
 * Describes one Discipline row for an employee, keyed by DIS_Id and linked through the nullable
 * DIS_Clock_No. It holds outcome columns alongside review and audit columns. Its only logic is the
 * DIS_Reviewed default and a clock-number constructor that chains to it.
 */
using System;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Data
{
    /// <summary>
    /// DisciplineDTO
    /// </summary>
    [TableMapping("Discipline")]
    [Entity(typeof(Discipline))]
    public class DisciplineDTO : BaseObject<DisciplineDTO>, IDisciplineDTO
    {
        #region Primary Key

        /// <summary>
        /// DIS_Id differs only in case from DIS_ID in DigiTool_StationDTO and maps a different
        /// table.
        /// </summary>
        [TableUniqueKey]
        [DataMapping("DIS_Id", false, false)]
        public int DIS_Id { get; set; }

        #endregion

        [DataMapping("DIS_Clock_No", true, false)]
        public int? DIS_Clock_No { get; set; }

        [DataMapping("DIS_Date", true, false)]
        public DateTime? DIS_Date { get; set; }

        [DataMapping("DIS_Type", true, false)]
        public string DIS_Type { get; set; }

        [DataMapping("DIS_Reason", true, false)]
        public string DIS_Reason { get; set; }

        [DataMapping("DIS_Result", true, false)]
        public string DIS_Result { get; set; }

        [DataMapping("DIS_Review", true, false)]
        public DateTime? DIS_Review { get; set; }

        [DataMapping("DIS_Result2", true, false)]
        public string DIS_Result2 { get; set; }

        [DataMapping("DIS_Code", true, false)]
        public int? DIS_Code { get; set; }

        [DataMapping("DIS_Given_By", true, false)]
        public string DIS_Given_By { get; set; }

        /// <summary>
        /// A non-nullable char, so it would read '\0' without the constructor default.
        /// </summary>
        [DataMapping("DIS_Reviewed", true, false)]
        public char DIS_Reviewed { get; set; }

        [DataMapping("DIS_AuditReviewedWho", true, false)]
        public string DIS_AuditReviewedWho { get; set; }

        [DataMapping("DIS_AuditReviewedWhen", true, false)]
        public DateTime? DIS_AuditReviewedWhen { get; set; }

        public DisciplineDTO()
        {
            DIS_Reviewed = 'N';
        }

        /// <summary>
        /// Runs the parameterless constructor first, so DIS_Reviewed is already 'N' when the clock
        /// number is stored; the audit fields stay null.
        /// </summary>
        public DisciplineDTO(int clockNo) : this()
        {
            this.DIS_Clock_No = clockNo;
        }
    }
}
