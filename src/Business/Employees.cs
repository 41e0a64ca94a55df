using welrobex.Common.Data;
using iTimeBusinessLayer.Data;
using System;
using System.Collections.Generic;
using iTimeBusinessLayer.IBusiness;
using iTimeBusinessLayer.Repository;
using iTimeBusinessLayer.Business.SelfService.Absences;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Employees class
    /// </summary>
	public class Employees : IEntity<EmployeesDTO>, IEmployee
    {
        #region Constructors
        public Employees()
        {
            data = new EmployeesDTO();
        }
        public Employees(EmployeesDTO dto)
        {
            data = dto;
        }
        public Employees(int clockNo)
        {
            data = DataLayer.GetDataLayer.GetObject<EmployeesDTO>(clockNo);
        }
        #endregion
        #region Properties
        public EmployeesDTO data { get; set; }

        /// <summary>
        /// Bookings on or before this date are refused; filled in when loading for absence processing.
        /// </summary>
        public DateTime LockDate { get; set; }

        public int ClockNumber
        {
            get { return data.EMP_ClockNumber; }
        }

        public string FullName
        {
            get { return data.FullName; }
        }

        public string CompCode
        {
            get { return data.EMP_CMP_Code; }
        }

        #endregion
        #region Methods
        /// <summary>
        /// The employee's own rule set when above zero, otherwise the company's from its main
        /// rules; null main rules are read for the employee's company.
        /// </summary>
        public int GetRuleCode(List<Admin_Company> adminRecords)
        {
            if (data.EMP_SS_RuleSet != null && data.EMP_SS_RuleSet > 0)
                return (int)data.EMP_SS_RuleSet;

            string company = data.EMP_CMP_Code.Trim();
            if (adminRecords == null)
                adminRecords = Admin_CompanyRepository.Instance.GetMainRulesForCompany(company);
            return ProcessRequestedAbsences.Instance.GetCompanyRuleset(company, adminRecords);
        }

        public void SaveRecord()
        {
            data.Save();
        }
        #endregion
    }
}
