/*
 * Describes two table rows as attributed property bags: DigiTool_DLScheduleDTO for a
 * DigiTool_DLSchedule row, and DigiTool_DLSchedule_DetailDTO for a DigiTool_DLSchedule_Detail row
 * that pairs a schedule ID with a DIS_ID. Neither holds logic beyond constructor defaults.
 */
using System;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData;
using iTimeBusinessLayer.Business;


namespace iTimeBusinessLayer.Data
{
    [TableMapping("DigiTool_DLSchedule")]
    [Entity(typeof(DigiTool_DLSchedule))]
    public class DigiTool_DLScheduleDTO : BaseObject<DigiTool_DLScheduleDTO>, IDigiTool_DLScheduleDTO
    {
        /// <summary>
        /// DLS_ID is the only key column here and, unlike the other columns in this class, passes
        /// false as the first DataMapping flag.
        /// </summary>
        [TableUniqueKey]
        [DataMapping("DLS_ID", false, false)]
        public int DLS_ID { get; set; }

        [DataMapping("DLS_Desc", true, false)]
        public string DLS_Desc { get; set; }

        [DataMapping("DLS_Active", true, false)]
        public char DLS_Active { get; set; }

        [DataMapping("DLS_Day", true, false)]
        public int DLS_Day { get; set; }

        [DataMapping("DLS_Time", true, false)]
        public DateTime DLS_Time { get; set; }

        [DataMapping("DLS_Updated", true, false)]
        public DateTime DLS_Updated { get; set; }

        /// <summary>
        /// Nullable, so a new instance holds null here, while the non-nullable DLS_Updated stays
        /// DateTime.MinValue until assigned.
        /// </summary>
        [DataMapping("DLS_LastRan", true, false)]
        public DateTime? DLS_LastRan { get; set; }

        /// <summary>
        /// Gives a new row DLS_Active 'Y' rather than the char default '\0', and gives DLS_Time a
        /// fixed value instead of DateTime.MinValue.
        /// </summary>
        public DigiTool_DLScheduleDTO()
        {
            DLS_Active = 'Y';
            DLS_Day = 0;
            DLS_Time = new DateTime(1900, 1, 1);
        }
    }

    [TableMapping("DigiTool_DLSchedule_Detail")]
    [Entity(typeof(DigiTool_DLSchedule_Detail))]
    public class DigiTool_DLSchedule_DetailDTO : BaseObject<DigiTool_DLSchedule_DetailDTO>, IDigiTool_DLSchedule_DetailDTO
    {
        /// <summary>
        /// Both properties are marked TableUniqueKey, so the pair identifies a row; their names
        /// match DLS_ID above and DIS_ID in DigiTool_StationDTO.
        /// </summary>
        [TableUniqueKey]
        [DataMapping("DLSD_DLS_ID", true, false)]
        public int DLSD_DLS_ID { get; set; }

        [TableUniqueKey]
        [DataMapping("DLSD_DIS_ID", true, false)]
        public int DLSD_DIS_ID { get; set; }

        public DigiTool_DLSchedule_DetailDTO()
        {
        }
    }
}
