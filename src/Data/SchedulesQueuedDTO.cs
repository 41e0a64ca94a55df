/*
 * Row type for the "Schedules Queued" table, keyed on SCQ_Id, recording a schedule id, logged and
 * sent dates, a status string and an int SCQ_Queued value.
 */
using System;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using System.Linq.Expressions;


namespace iTimeBusinessLayer.Data
{
    [TableMapping("Schedules Queued", null, null)]
    [Entity(typeof(iTimeBusinessLayer.Business.SchedulesQueued))]
    
    public class SchedulesQueuedDTO : welrobex.Common.Data.BaseObject<SchedulesQueuedDTO>
    {
        #region Properties
        [DataMapping("SCQ_Id", false)]
        [TableUniqueKey]
        public int SCQ_Id { get; set; }

        [DataMapping("SCQ_SCD_Id")]
        public int? SCQ_SCD_Id { get; set; }

        /// <summary>
        /// Both dates are nullable, so a row can carry a logged date while SCQ_Date_Sent is still
        /// null.
        /// </summary>
        [DataMapping("SCQ_Date_Logged")]
        public DateTime? SCQ_Date_Logged { get; set; }

        [DataMapping("SCQ_Date_Sent")]
        public DateTime? SCQ_Date_Sent { get; set; }

        [DataMapping("SCQ_Status")]
        public String SCQ_Status { get; set; }

        [DataMapping("SCQ_Queued")]
        public int? SCQ_Queued { get; set; }

        #endregion
    }
}
