/*
 * Row type for Employee_BioData with a two-part key: both EMB_ClockNumber and EMB_Finger carry
 * TableUniqueKey, so one clock number can hold several rows, one for each finger value.
 */
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData;

namespace iTimeBusinessLayer.Data
{
    [TableMapping("Employee_BioData", null, null)]
    [Entity(typeof(iTimeBusinessLayer.Business.EmployeeBioData))]
    
    public class EmployeeBioDataDTO : welrobex.Common.Data.BaseObject<EmployeeBioDataDTO>, iTimeBusinessLayer.IData.IEmployeeBioDataDTO
    {
        #region Properties

        [DataMapping("EMB_ClockNumber")]
        [TableUniqueKey]
        public int EMB_ClockNumber { get; set; }

        [DataMapping("EMB_Finger")]
        [TableUniqueKey]
        public int EMB_Finger { get; set; }

        [DataMapping("EMB_Template")]
        public string EMB_Template { get; set; }

        [DataMapping("EMB_EnrolledBy")]
        public string EMB_EnrolledBy { get; set; }

        /// <summary>
        /// This is nullable, so a row can leave the column unset, whereas TerminalEmployeesBioDTO
        /// reads the same column name into a plain bool.
        /// </summary>
        [DataMapping("EMB_IsEmergencyFinger")]
        public bool? EMB_IsEmergencyFinger { get; set; }

        #endregion
    }
}
