/*
 * Describes one Check_Call_Pattern row: a description, an enabled flag, early and late tolerances,
 * a public-holiday mode, a CCT code, and creation and modification stamps. Its constructor
 * supplies the values a new pattern starts with.
 */
using System;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Data
{
[TableMapping("Check_Call_Pattern", null, null)]
    [Entity(typeof(Check_Call_Pattern))]
    public class Check_Call_PatternDTO : BaseObject<Check_Call_PatternDTO>, iTimeBusinessLayer.IData.ICheck_Call_PatternDTO
    {
        // Table Key
        [TableUniqueKey]
        [DataMapping("CCP_Id", false, false, null, null)]
        public int CCP_Id { get; set; }
        [DataMapping("CCP_Description", true, false, null, null)]
        public string CCP_Description { get; set; }
        [DataMapping("CCP_Enabled", true, false, null, null)]
        public bool CCP_Enabled { get; set; }
        [DataMapping("CCP_ToleranceEarly", true, false, null, null)]
        public int CCP_ToleranceEarly { get; set; }
        [DataMapping("CCP_ToleranceLate", true, false, null, null)]
        public int CCP_ToleranceLate { get; set; }
        [DataMapping("CCP_PublicHolidayMode", true, false, null, null)]
        public int CCP_PublicHolidayMode { get; set; }
        [DataMapping("CCP_CCT_Code", true, false, null, null)]
        public string CCP_CCT_Code { get; set; }
        [DataMapping("CCP_CreatedAt", true, false, null, null)]
        public DateTime CCP_CreatedAt { get; set; }
        [DataMapping("CCP_ModifiedOn", true, false, null, null)]
        public DateTime CCP_ModifiedOn { get; set; }
        [DataMapping("CCP_ModifiedBy", true, false, null, null)]
        public string CCP_ModifiedBy { get; set; }
        /// <summary>
        /// A new pattern is enabled, with tolerances of 30 early and 10 late and public-holiday
        /// mode 0. CCP_CreatedAt takes the local time of construction. CCP_ModifiedOn is not set,
        /// so it stays DateTime.MinValue, and CCP_ModifiedBy stays null.
        /// </summary>
        public Check_Call_PatternDTO()
        {
            this.CCP_CreatedAt = DateTime.Now;
            this.CCP_PublicHolidayMode = 0;
            this.CCP_Enabled = true;
            this.CCP_ToleranceEarly = 30;
            this.CCP_ToleranceLate = 10;
        }   
    }
}
