/*
 * Row type for the Employees table, keyed on EMP_ClockNumber and also exposed as IEmployeeMinimal.
 * Besides the mapped columns it adds FullName and GetRuleCode. GetRuleCode falls back from the
 * employee's own EMP_SS_RuleSet to a company ruleset obtained through the Admin_CompanyRepository
 * and ProcessRequestedAbsences singletons, so it reaches data outside this object.
 */
using iTimeBusinessLayer.IData.SelfService.Employee;
using System;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.Repository;

namespace iTimeBusinessLayer.Data
{
   [TableMapping("Employees", null, null)]
   [Entity(typeof(iTimeBusinessLayer.Business.MainSessionEmployee))]
   public class MainSessionEmployeeDTO : BaseObject<MainSessionEmployeeDTO>, IMainSessionEmployeeDTO, IEmployeeMinimal
   {
      [DataMapping("EMP_ClockNumber", false)]
      [TableUniqueKey]
      public int EMP_ClockNumber { get; set; }

      [DataMapping("EMP_Forename", false)]
      public string EMP_Forename { get; set; }

      [DataMapping("EMP_Surname", false)]
      public string EMP_Surname { get; set; }

      [DataMapping("EMP_Email", false)]
      public string EMP_Email { get; set; }

      [DataMapping("EMP_SUP_Id", false)]
      public int EMP_SUP_Id { get; set; }

      [DataMapping("EMP_SUB_DEP_Code", false)]
      public string EMP_SUB_DEP_Code { get; set; }
      
      [DataMapping("EMP_DEP_Code", false)]
      public string EMP_DEP_Code { get; set; }

      [DataMapping("EMP_CMP_Code", false)]
      public string EMP_CMP_Code { get; set; }
      
      [DataMapping("EMP_ROT_Code", false)]
      public string EMP_ROT_Code { get; set; }

      [DataMapping("EMP_Left_Date", false)]
      public DateTime? EMP_Left_Date { get; set; }


      [DataMapping("EMP_SS_RuleSet", false)]
      public int? EMP_SS_RuleSet { get; set; }

      /// <summary>
      /// From here on, several flags are single char values rather than bool, and this class does
      /// not restrict which characters they hold.
      /// </summary>
      [DataMapping("EMP_SS_Employee")]
      public char EMP_SS_Employee { get; set; }
       
      [DataMapping("EMP_SS_DirectoryIdentifier")]
      public string EMP_SS_DirectoryIdentifier { get; set; }
      
      [DataMapping("EMP_SS_Synced")]
      public char EMP_SS_Synced { get; set; }
      
      [DataMapping("EMP_SS_PasswordReset")]
      public char EMP_SS_PasswordReset { get; set; }
      
      [DataMapping("EMP_SS_EmailChange")]
      public char EMP_SS_EmailChange { get; set; }
      
      [DataMapping("EMP_SS_LoggedIn")]
      public char EMP_SS_LoggedIn { get; set; }
      
      [DataMapping("EMP_SS_SetPassword")]
      public char EMP_SS_SetPassword { get; set; }
      [DataMapping("EMP_Badge_Id")]
      public string EMP_Badge_Id { get; set; }
      [DataMapping("EMP_CC_Code1")]
      public string EMP_CC_Code1 { get; set; }
      [DataMapping("EMP_ACT_Code1")]
      public string EMP_ACT_Code1 { get; set; }
      [DataMapping("EMP_Clocked_In")]
      public char EMP_Clocked_In { get; set; }
      [DataMapping("EMP_Break")]
      public char EMP_Break { get; set; }
      [DataMapping("EMP_SS_PermissionSet")]
      public int? EMP_SS_PermissionSet { get; set; }

      /// <summary>
      /// Interpolation turns a null name part into an empty string, so a forename "Ann" with a null
      /// surname gives "Ann " with a trailing space.
      /// </summary>
      public string FullName => $"{EMP_Forename} {EMP_Surname}";
      public int GetRuleCode()
      {
         
         // A null rule set counts as 0, so null, 0 and negative values all take the company
         // fallback, while an EMP_SS_RuleSet of 4 returns 4 straight away.
         var ruleSet = EMP_SS_RuleSet ?? 0;
         if (ruleSet <= 0)
         {
            // EMP_CMP_Code must be non-null on this path. It is trimmed so that spaces around the
            // code do not reach the company lookup.
            var employeeCompany = EMP_CMP_Code.Trim();
            var mainRules = Admin_CompanyRepository.Instance.GetMainRulesForCompany(employeeCompany);
            // The company's main rules are passed in together with the code, and the result is
            // returned unchanged, even if it is also 0 or less.
            ruleSet = Business.SelfService.Absences.ProcessRequestedAbsences.Instance.GetCompanyRuleset(employeeCompany, mainRules);
         }
         return ruleSet;

      }
   }

}
