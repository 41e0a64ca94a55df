using iTimeBusinessLayer.Business.SelfService.Absences;
using iTimeBusinessLayer.Business.SelfService.Employee;
using iTimeBusinessLayer.IData.SelfService.Employee;
using iTimeBusinessLayer.Repository;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using System;
using System.Linq;

namespace iTimeBusinessLayer.Data.SelfService.Employee
{
    /// <summary>
    /// Simple object that hold some information about an employee that is stored in the user session.
    /// </summary>
    [TableMapping("Employees")]
    [Entity(typeof(SessionEmployee))]
    public class SessionEmployeeDTO : BaseObject<SessionEmployeeDTO>, ISessionEmployeeDTO, IEmployeeMinimal
    {
        /// <summary>
        /// EMP_ClockNumber
        /// </summary>
        [TableUniqueKey]
        [DataMapping("EMP_ClockNumber", false)]
        public int EMP_ClockNumber { get; set; }

        /// <summary>
        /// EMP_Forename
        /// </summary>
        [DataMapping("EMP_Forename", false)]
        public string EMP_Forename { get; set; }

        /// <summary>
        /// EMP_Surname
        /// </summary>
        [DataMapping("EMP_Surname", false)]
        public string EMP_Surname { get; set; }

        /// <summary>
        /// EMP_Email
        /// </summary>
        [DataMapping("EMP_Email", false)]
        public string EMP_Email { get; set; }

        /// <summary>
        /// EMP_SUP_Id
        /// </summary>
        [DataMapping("EMP_SUP_Id", false)]
        public Nullable<int> EMP_SUP_Id { get; set; }

        /// <summary>
        /// EMP_SUB_DEP_Code
        /// </summary>
        [DataMapping("EMP_SUB_DEP_Code", false)]
        public string EMP_SUB_DEP_Code { get; set; }

        /// <summary>
        /// EMP_DEP_Code
        /// </summary>
        [DataMapping("EMP_DEP_Code", false)]
        public string EMP_DEP_Code { get; set; }

        /// <summary>
        /// EMP_CMP_Code
        /// </summary>
        [DataMapping("EMP_CMP_Code", false)]
        public string EMP_CMP_Code { get; set; }

        /// <summary>
        /// EMP_ROT_Code
        /// </summary>
        [DataMapping("EMP_ROT_Code", false)]
        public string EMP_ROT_Code { get; set; }

        /// <summary>
        /// EMP_Left_Date
        /// </summary>
        [DataMapping("EMP_Left_Date", false)]
        public Nullable<DateTime> EMP_Left_Date { get; set; }

        /// <summary>
        /// EMP_SS_RuleSet
        /// </summary>
        [DataMapping("EMP_SS_RuleSet", false)]
        public Nullable<int> EMP_SS_RuleSet { get; set; }

        /// <summary>
        /// EMP_SS_Employee
        /// </summary>
        [DataMapping("EMP_SS_Employee", true)]
        public char EMP_SS_Employee { get; set; }

        /// <summary>
        /// EMP_SS_DirectoryIdentifier
        /// </summary>
        [DataMapping("EMP_SS_DirectoryIdentifier", true)]
        public string EMP_SS_DirectoryIdentifier { get; set; }

        /// <summary>
        /// EMP_SS_Synced
        /// </summary>
        [DataMapping("EMP_SS_Synced", true)]
        public char EMP_SS_Synced { get; set; }

        /// <summary>
        /// EMP_SS_PasswordReset
        /// </summary>
        [DataMapping("EMP_SS_PasswordReset", true)]
        public char EMP_SS_PasswordReset { get; set; }

        /// <summary>
        /// EMP_SS_EmailChange
        /// </summary>
        [DataMapping("EMP_SS_EmailChange", true)]
        public char EMP_SS_EmailChange { get; set; }

        /// <summary>
        /// EMP_SS_LoggedIn
        /// </summary>
        [DataMapping("EMP_SS_LoggedIn", true)]
        public char EMP_SS_LoggedIn { get; set; }

        /// <summary>
        /// EMP_SS_SetPassword
        /// </summary>
        [DataMapping("EMP_SS_SetPassword", true)]
        public char EMP_SS_SetPassword { get; set; }

        /// <summary>
        /// The badge id is mapped with the same second argument of true as the self-service flags
        /// above.
        /// </summary>
        [DataMapping("EMP_Badge_Id", true)]
        public string EMP_Badge_Id { get; set; }

        /// <summary>
        /// EMP_CC_Code1
        /// </summary>
        [DataMapping("EMP_CC_Code1", true)]
        public string EMP_CC_Code1 { get; set; }

        /// <summary>
        /// EMP_ACT_Code1
        /// </summary>
        [DataMapping("EMP_ACT_Code1", true)]
        public string EMP_ACT_Code1 { get; set; }

        /// <summary>
        /// EMP_Clocked_In
        /// </summary>
        [DataMapping("EMP_Clocked_In", true)]
        public char EMP_Clocked_In { get; set; }

        /// <summary>
        /// EMP_Break
        /// </summary>
        [DataMapping("EMP_Break", true)]
        public char EMP_Break { get; set; }


        /// <summary>
        /// The permission set may be null when none is given.
        /// </summary>
        [DataMapping("EMP_SS_PermissionSet", true)]
        public Nullable<int> EMP_SS_PermissionSet { get; set; }

        #region Non Mapped Functions

        /// <summary>
        /// When either name part is null, string concatenation treats it as empty, leaving a
        /// leading or trailing space.
        /// </summary>
        public string FullName
        {
            get { return this.EMP_Forename + " " + this.EMP_Surname; }
        }

        /// <summary>
        /// Returns an integer, used to show what types of absences and cover groups can be supplied.
        /// Uses the rule set field on the employee object, or derives a value from the company's main rules.
        /// </summary>
        public int GetRuleCode()
        {
            // A rule set above zero on the employee wins, while null, zero or a negative value
            // falls back to the company's main rules.
            int ruleSet = (this.EMP_SS_RuleSet != null && this.EMP_SS_RuleSet > 0) 
                ? (int)this.EMP_SS_RuleSet
                : ProcessRequestedAbsences.Instance.GetCompanyRuleset(
                    this.EMP_CMP_Code.Trim(),
                    Admin_CompanyRepository.Instance.GetMainRulesForCompany(this.EMP_CMP_Code.Trim()));
            // For example, EMP_SS_RuleSet = 3 returns 3, while EMP_SS_RuleSet = 0 returns whatever
            // the company lookup gives.
            return ruleSet;
        }

        #endregion

    }
}
