/*
 * Holds one EmployeesShiftAbsenteeDTO in data, either newly created or supplied by the caller, and
 * adds no database access or checks of its own.
 */
using System.Data.SqlClient;
using iTimeBusinessLayer;
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

using System.Windows.Forms;
using iTimeBusinessLayer.Helper;

namespace iTimeBusinessLayer.Business
{
    public class EmployeesShiftAbsentee : IEntity<EmployeesShiftAbsenteeDTO>
    {
        public EmployeesShiftAbsentee()
        {
            // A new wrapper begins with an empty record rather than a null one.
            data = new EmployeesShiftAbsenteeDTO();
        }

        public EmployeesShiftAbsentee(EmployeesShiftAbsenteeDTO dto)
        {
            data = dto;
        }
        public EmployeesShiftAbsenteeDTO data { get; set; }
    }
}
