/*
 * Wraps the session employee's SessionEmployeeDTO and exposes it through IEmployee. Clock number,
 * full name, company code and rule code come straight from the DTO. The clocking and job costing
 * rights are answered by HasPermission, which asks the permission set repositories. The clockNo
 * constructor loads the DTO through the data layer.
 */
using iTimeBusinessLayer.Data.SelfService.Employee;
using iTimeBusinessLayer.IBusiness;
using iTimeBusinessLayer.Repository;
using welrobex.Common.Data;

namespace iTimeBusinessLayer.Business.SelfService.Employee
{
    public class SessionEmployee : IEntity<SessionEmployeeDTO>, IEmployee
    {
        public SessionEmployeeDTO data { get; set; }

        public SessionEmployee()
        {
            data = new SessionEmployeeDTO();
        }

        public SessionEmployee(SessionEmployeeDTO dto)
        {
            data = dto;
        }

        /// <summary>
        /// Whatever GetObject returns for this clock number becomes data, including null, which
        /// HasPermission allows for.
        /// </summary>
        public SessionEmployee(int clockNo)
        {
            data = DataLayer.GetDataLayer.GetObject<SessionEmployeeDTO>(clockNo);
        }

        public int ClockNumber
        {
            get { return data.EMP_ClockNumber; }
        }

        public string FullName
        {
            // Trim drops the joining space when one part is empty or null, e.g. forename "Ann"
            // with no surname gives "Ann".
            get { return (data.EMP_Forename + " " + data.EMP_Surname).Trim(); }
        }

        public string CompCode
        {
            get { return data.EMP_CMP_Code; }
        }

        public int GetRuleCode()
        {
            return data.GetRuleCode();
        }

        public bool AllowClocking()
        {
            return HasPermission("Clocking");
        }

        public bool AllowJobCosting()
        {
            return HasPermission("JobCosting");
        }

        /// <summary>
        /// Looks the flag up in the employee's own permission set, or, when none is set (null or
        /// 0), in the company's. No employee or no permission set allows nothing.
        /// </summary>
        private bool HasPermission(string flag)
        {
            if (data == null)
            {
                return false;
            }

            int permissionSetId = data.EMP_SS_PermissionSet ?? 0;
            // A negative id also counts as no set. The company fallback yields 0 when the company
            // has no set or its entity or DTO is null.
            if (permissionSetId <= 0)
            {
                permissionSetId = SS_PermissionSetRepository.Instance.GetPermissionSetForCompany(data.EMP_CMP_Code)?.data?.SPS_Id ?? 0;
            }

            // The rules lookup is skipped when no set was found, so an id of 0 or below never
            // reaches Exists.
            return permissionSetId > 0 && SS_PermissionSetRulesRepository.Instance.Exists(permissionSetId, flag);
        }
    }
}
