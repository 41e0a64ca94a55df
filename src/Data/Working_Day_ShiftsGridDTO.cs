/*
 * Extends the Working_Day_Shifts mapping with the same five WKD_ columns that
 * WorkingDaysFilteredDTO declares. Each is tagged with Working Days as its fourth DataMapping
 * argument, so one object holds the shift columns plus the working day's code, name, times and OVG
 * code.
 */
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.Business;
using System;
using System.Linq.Expressions;
using System.Transactions;

namespace iTimeBusinessLayer.Data
{
    [TableMapping("Working_Day_Shifts", null, null)]
    [Entity(typeof(Working_Day_ShiftsGrid))]
    public class Working_Day_ShiftsGridDTO : Working_Day_ShiftsDTO, IData.IWorking_Day_ShiftsGridDTO
    {
        /// <summary>
        /// WKD_Code carries no TableUniqueKeyAttribute here, unlike in WorkingDaysFilteredDTO.
        /// </summary>
        [DataMapping("WKD_Code", true, false, "Working Days", null)]
        public string WKD_Code { get; set; }
        [DataMapping("WKD_Name", true, false, "Working Days", null)]
        public string WKD_Name { get; set; }
        [DataMapping("WKD_Start", true, false, "Working Days", null)]
        public DateTime? WKD_Start { get; set; }
        [DataMapping("WKD_Finish", true, false, "Working Days", null)]
        public DateTime? WKD_Finish { get; set; }
        [DataMapping("WKD_OVG_Code", true, false, "Working Days", null)]
        public string WKD_OVG_Code { get; set; }
    }

}
