/*
 * Holds one isys_itime_GetEmployeeShiftDTO in data, either a new empty one or one supplied by the
 * caller, and adds no queries or checks.
 */
using System.Data.SqlClient;
using iTimeBusinessLayer;
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

using System.Windows.Forms;
using iTimeBusinessLayer.Helper;

namespace iTimeBusinessLayer.Business
{
    public class isys_itime_GetEmployeeShift : IEntity<isys_itime_GetEmployeeShiftDTO>
    {
        public isys_itime_GetEmployeeShift()
        {
            // Leaves data non-null so callers can fill its fields directly.
            data = new isys_itime_GetEmployeeShiftDTO();
        }

        public isys_itime_GetEmployeeShift(isys_itime_GetEmployeeShiftDTO dto)
        {
            data = dto;
        }
        public isys_itime_GetEmployeeShiftDTO data { get; set; }
    }
}
