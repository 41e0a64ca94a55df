/*
 * Holds one row of Schedule_Position_Slots, linking one Id from the SPO side with one slot Id, and
 * ties it to the Schedule_Position_Slots business type.
 */
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.IData;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeLanguage;


namespace iTimeBusinessLayer.Data
{
    [TableMapping("Schedule_Position_Slots", null, null)]
    [Entity(typeof(Schedule_Position_Slots))]
    public class Schedule_Position_SlotsDTO: BaseObject<Schedule_Position_SlotsDTO>, ISchedule_Position_SlotsDTO
    {
        /// <summary>
        /// The row has its own Id key, so the same pair of linked Ids is not itself a key and can
        /// repeat at this level.
        /// </summary>
        [TableUniqueKey]
        [DataMapping("SPS_Id", false, false, null, null)]
        public int SPS_Id { get; set; }

        /// <summary>
        /// Both link Ids are non-nullable ints, so they read 0 until assigned.
        /// </summary>
        [DataMapping("SPS_SPO_Id", true, false, null, null)]
        public int SPS_SPO_Id { get; set; }

        [DataMapping("SPS_SLO_Id", true, false, null, null)]
        public int SPS_SLO_Id { get; set; }

        public Schedule_Position_SlotsDTO() : base()
        {
        }
    }
}
