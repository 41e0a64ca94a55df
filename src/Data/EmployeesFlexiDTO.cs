/*
 * Maps the Employees Flexi table, which is keyed by clock number and holds optional flexi minimum
 * and maximum values, and links it to the EmployeesFlexi entity type.
 */
namespace iTimeBusinessLayer.Data
{
    using iTimeBusinessLayer.Business;
    using welrobex.Common.Data;
    using welrobex.Common.Data.DataAttributes;
    using iTimeBusinessLayer.IData;

    [TableMapping("Employees Flexi")]
    [Entity(typeof(EmployeesFlexi))]
    public class EmployeesFlexiDTO : BaseObject<EmployeesFlexiDTO>, IEmployeesFlexiDTO
    {
        [TableUniqueKey]
        [DataMapping("ClockNumber")]
        public int ClockNumber { get; set; }

        /// <summary>
        /// The minimum and maximum are nullable ints, so a missing limit stays null rather than 0.
        /// </summary>
        [DataMapping("ROT_Flexi_Min",true)]
        public int? ROT_Flexi_Min { get; set; }

        [DataMapping("ROT_Flexi_Max", true)]
        public int? ROT_Flexi_Max { get; set; }

    }

}
