/*
 * Maps five columns of the Working Days table, keyed on WKD_Code: name, start, finish and an OVG
 * code. It implements its interface directly instead of inheriting BaseObject, so it has none of
 * that base's members.
 */
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.Business;
using System;

namespace iTimeBusinessLayer.Data
{
    [TableMapping("Working Days", null, null)]
    [Entity(typeof(WorkingDaysFiltered))]
    public class WorkingDaysFilteredDTO : IData.IWorkingDaysFilteredDTO
    {
        [DataMapping("WKD_Code", true, false, null, null)]
        [TableUniqueKeyAttribute]
        public string WKD_Code { get; set; }
        [DataMapping("WKD_Name", true, false, null, null)]
        public string WKD_Name { get; set; }
        /// <summary>
        /// Start and finish are nullable, so a working day with no times reads as null, not as
        /// DateTime.MinValue.
        /// </summary>
        [DataMapping("WKD_Start", true, false, null, null)]
        public DateTime? WKD_Start { get; set; }
        [DataMapping("WKD_Finish", true, false, null, null)]
        public DateTime? WKD_Finish { get; set; }
        [DataMapping("WKD_OVG_Code", true, false, null, null)]
        public string WKD_OVG_Code { get; set; }
    }
}
