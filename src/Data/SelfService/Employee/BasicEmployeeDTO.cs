using iTimeBusinessLayer.Business.SelfService.Employee;
using iTimeBusinessLayer.IData.SelfService.Employee;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;

namespace iTimeBusinessLayer.Data.SelfService.Employee
{
    /// <summary>
    /// No table mapping is set on this type, so it holds only the clock number and the company,
    /// department and sub department codes.
    /// </summary>
    [Entity(typeof(BasicEmployee))]
    public class BasicEmployeeDTO : BaseObject<BasicEmployeeDTO>, IBasicEmployeeDTO
    {
        /// <summary>
        /// ClockNo
        /// </summary>
        /// <remarks>
        /// EMP_ClockNumber
        /// </remarks>
        [DataMapping("EMP_ClockNumber", false)]
        [TableUniqueKey]
        public int ClockNumber { get; set; }

        /// <summary>
        /// CMP_Code
        /// </summary>
        /// <remarks>
        /// EMP_CMP_Code
        /// </remarks>
        [DataMapping("EMP_CMP_Code")]
        public string CMP_Code { get; set; }

        /// <summary>
        /// DEP_Code
        /// </summary>
        /// <remarks>
        /// EMP_DEP_Code
        /// </remarks>
        [DataMapping("EMP_DEP_Code")]
        public string DEP_Code { get; set; }

        /// <summary>
        /// SUB_DEP_Code
        /// </summary>
        /// <remarks>
        /// EMP_SUB_DEP_Code
        /// </remarks>
        [DataMapping("EMP_SUB_DEP_Code")]
        public string SUB_DEP_Code { get; set; }
    }
}
