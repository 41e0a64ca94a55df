/*
 * Carries a single GroupCoverEmployeesDTO in data, built empty or taken from the caller, with no
 * persistence or validation methods.
 */
using System.Data.SqlClient;
using iTimeBusinessLayer;
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

using System.Windows.Forms;
using iTimeBusinessLayer.Helper;

namespace iTimeBusinessLayer.Business
{
    public class GroupCoverEmployees : IEntity<GroupCoverEmployeesDTO>
    {
        public GroupCoverEmployees()
        {
            // Ensures data is set before any caller reads it.
            data = new GroupCoverEmployeesDTO();
        }

        public GroupCoverEmployees(GroupCoverEmployeesDTO dto)
        {
            data = dto;
        }
        public GroupCoverEmployeesDTO data { get; set; }
    }
}
