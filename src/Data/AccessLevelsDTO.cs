/*
 * Maps the Access Levels table, keyed by the string ACS_Code. It derives from BaseKeyWrite instead
 * of the BaseObject used by the other classes here.
 */
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Helper;
using iTimeBusinessLayer.IData;

namespace iTimeBusinessLayer.Data
{
    [TableMapping("Access Levels")]
    [Entity(typeof(AccessLevels))]
    public class AccessLevelsDTO : BaseKeyWrite<AccessLevelsDTO>, IAccessLevelsDTO
    {
        [TableUniqueKey]
        [DataMapping("ACS_Code", true)]
        public string ACS_Code { get; set; }
        
        [DataMapping("ACS_Name", true)]
        public string ACS_Name { get; set; }
        
        [DataMapping("ACS_FireAlarmGroupFlag", true)]
        public char? ACS_FireAlarmGroupFlag { get; set; }
        
        [DataMapping("ACS_EnableTraining", true)]
        public int ACS_EnableTraining { get; set; }
        
        [DataMapping("ACS_TPT_Code", true)]
        public int? ACS_TPT_Code { get; set; }
        
        /// <summary>
        /// A new instance starts with ACS_EnableTraining at 0 and the nullable fire-alarm flag at
        /// 'N', while ACS_Name and ACS_TPT_Code stay null.
        /// </summary>
        public AccessLevelsDTO()
        {
            ACS_EnableTraining = 0;
            ACS_FireAlarmGroupFlag = 'N';
        }
    }
}
