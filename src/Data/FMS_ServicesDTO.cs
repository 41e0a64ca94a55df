/*
 * Maps the FMS_Services table, keyed by FSM_Task_ID, with service, status and version strings and
 * an optional date set. Unlike the other DTOs here, it has no Entity attribute and implements no
 * IData interface.
 */
namespace iTimeBusinessLayer.Data
{
    using System;
    using welrobex.Common.Data;
    using welrobex.Common.Data.DataAttributes;

    [TableMapping("FMS_Services")]
    public class FMS_ServicesDTO : BaseObject<FMS_ServicesDTO>
    {
        [TableUniqueKey]
        [DataMapping("FSM_Task_ID")]
        public int FSM_Task_ID { get; set; }

        [DataMapping("FSM_Service", true)]
        public string FSM_Service { get; set; }

        [DataMapping("FSM_Status", true)]
        public string FSM_Status { get; set; }

        [DataMapping("FSM_Version", true)]
        public string FSM_Version { get; set; }

        [DataMapping("FSM_DateSet", true)]
        public DateTime? FSM_DateSet { get; set; }
    }
}
