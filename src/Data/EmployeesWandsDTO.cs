/*
 * Combines columns from an Employees row with a DIW_Code column into one flat record, pairing an
 * employee's clock number and names with a wand code. Unlike the other DTOs here, it neither
 * derives from BaseObject nor marks a TableUniqueKey.
 */
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Data
{
    [TableMapping("Employees")]
    [Entity(typeof(EmployeesWands))]
    public class EmployeesWandsDTO : IEmployeesWandsDTO
    {

        [DataMapping("EMP_ClockNumber", true, false)]
        public int EMP_ClockNumber { get; set; }

        [DataMapping("EMP_Forename", true, false)]
        public string EMP_Forename { get; set; }

        [DataMapping("EMP_Surname", true, false)]
        public string EMP_Surname { get; set; }

        /// <summary>
        /// The fourth DataMapping argument names DigiTool_Wand, the table behind DigiTool_WandDTO,
        /// where DIW_Code is one of the key columns.
        /// </summary>
        [DataMapping("DIW_Code", true, false, "DigiTool_Wand")]
        public string DIW_Code { get; set; }


        public EmployeesWandsDTO()
        {

        }
    }
}
