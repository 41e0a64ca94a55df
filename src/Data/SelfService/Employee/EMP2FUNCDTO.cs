/*
 * Holds one row of the Link_EMP2FUNC table, pairing an employee's clock number with a FUN_Type
 * value, and links to the EMP2FUNC business type through the Entity attribute.
 */
using iTimeBusinessLayer.Business.SelfService.Employee;
using iTimeBusinessLayer.IData.SelfService.Employee;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;

namespace iTimeBusinessLayer.Data.SelfService.Employee
{
    /// <summary>
    /// Neither property is marked TableUniqueKey, so rows are told apart only by the pair of
    /// values.
    /// </summary>
    [TableMapping("Link_EMP2FUNC")]
    [Entity(typeof(EMP2FUNC))]
    public class EMP2FUNCDTO : BaseObject<EMP2FUNCDTO>, IEMP2FUNCDTO
    {
        /// <summary>
        /// EMP_ClockNumber
        /// </summary>
        /// <remarks>
        /// EMP_ClockNumber
        /// </remarks>
        [DataMapping("EMP_ClockNumber")]
        public int EMP_ClockNumber { get; set; }


        /// <summary>
        /// FUN_Type
        /// </summary>
        /// <remarks>
        /// FUN_Type
        /// </remarks>
        [DataMapping("FUN_Type")]
        public string FUN_Type { get; set; }
    }
}
