/*
 * Extends the Employee_Site_Status mapping with two description columns. Each carries a table name
 * in its fourth DataMapping argument, Sites or Site_Status_Type, so one object holds its own
 * table's columns plus text from those two tables.
 */
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.Helper;
using iTimeBusinessLayer.Business;
using System.Linq.Expressions;
using System.Transactions;

namespace iTimeBusinessLayer.Data
{
    [TableMapping("Employee_Site_Status", null, null)]
    [Entity(typeof(EmployeeSiteStatusGrid))]
    public class EmployeeSiteStatusGridDTO : Employee_Site_StatusDTO, IEmployeeSiteStatusGridDTO
    {
        [DataMapping("SIT_Description", true, false, "Sites", null)]
        public string SIT_Description { get; set; }
        [DataMapping("SST_Description", true, false, "Site_Status_Type", null)]
        public string SST_Description { get; set; }
    }
}
