/*
 * Maps the FMS_Tasks table, keyed by FMS_Task_ID, and links it to the FMS_Tasks entity type. Each
 * task carries a target, task text, an optional terminal key, a data payload, a status, an
 * outcome, a date set, a user name and a source.
 */
namespace iTimeBusinessLayer.Data
{
    using System;
    using welrobex.Common.Data;
    using welrobex.Common.Data.DataAttributes;
    using iTimeBusinessLayer.Business;
    using iTimeBusinessLayer.IData;

    [TableMapping("FMS_Tasks")]
    [Entity(typeof(FMS_Tasks))]
    public class FMS_TasksDTO: BaseObject<FMS_TasksDTO>, IFMS_TasksDTO
    {
        [TableUniqueKey]
        [DataMapping("FMS_Task_ID")]
        public int FMS_Task_ID { get; set; }

        [DataMapping("FMS_Target", true)]
		public string FMS_Target { get; set; }

        [DataMapping("FMS_Task", true)]
        public string FMS_Task { get; set; }

        [DataMapping("FMS_TER_Key", true)]
        public int? FMS_TER_Key { get; set; }

        [DataMapping("FMS_Data", true)]
        public string FMS_Data { get; set; }

        /// <summary>
        /// The status is a non-nullable char, so it is '\0' until set.
        /// </summary>
        [DataMapping("FMS_Status", true)]
        public char FMS_Status { get; set; }

        [DataMapping("FMS_DateSet", true)]
        public DateTime? FMS_DateSet { get; set; }

        /// <summary>
        /// The outcome is a nullable char, so an unset outcome stays null rather than '\0'.
        /// </summary>
        [DataMapping("FMS_Outcome", true)]
        public char? FMS_Outcome  { get; set; }

        [DataMapping("FMS_USR_Name", true)]
        public string FMS_USR_Name  { get; set; }

        [DataMapping("FMS_Source", true)]
        public string FMS_Source { get; set; }
    }
}
