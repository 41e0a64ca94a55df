/*
 * Holds one EmployeesSearchDTO in data, created empty or passed in, and exposes nothing else, so
 * any search logic must act on data directly.
 */
using System.Data.SqlClient;
using iTimeBusinessLayer;
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

using System.Windows.Forms;
using iTimeBusinessLayer.Helper;

namespace iTimeBusinessLayer.Business
{
    public class EmployeesSearch : IEntity<EmployeesSearchDTO>
    {
        public EmployeesSearch()
        {
            data = new EmployeesSearchDTO();
        }

        public EmployeesSearch(EmployeesSearchDTO dto)
        {
            data = dto;
        }
        public EmployeesSearchDTO data { get; set; }
    }
}
