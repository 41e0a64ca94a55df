/*
 * Settable employee snapshot with the same members, in the same order, as IMainSessionEmployeeDTO:
 * identity, email, organisation and rota codes, leaving date, rule-set and permission-set ids, and
 * single-character flags. The one difference is that EMP_SUP_Id is nullable here.
 */
using System;


namespace iTimeBusinessLayer.IData.SelfService.Employee
{
    public interface ISessionEmployeeDTO
    {        
        int EMP_ClockNumber { get; set; }
        string EMP_Forename { get; set; }
        string EMP_Surname { get; set; }
        string EMP_Email { get; set; }
        /// <summary>
        /// Nullable here, so copying into IMainSessionEmployeeDTO, whose EMP_SUP_Id is a plain int,
        /// requires choosing a value for null.
        /// </summary>
        int? EMP_SUP_Id { get; set; }
        string EMP_SUB_DEP_Code { get; set; }
        string EMP_DEP_Code { get; set; }
        string EMP_CMP_Code { get; set; }
        string EMP_ROT_Code { get; set; }
        DateTime? EMP_Left_Date { get; set; }
        int? EMP_SS_RuleSet { get; set; }
        char EMP_SS_Employee { get; set; }
        string EMP_SS_DirectoryIdentifier { get; set; }
        char EMP_SS_Synced { get; set; }
        char EMP_SS_PasswordReset { get; set; }
        char EMP_SS_EmailChange { get; set; }
        char EMP_SS_LoggedIn { get; set; }
        char EMP_SS_SetPassword { get; set; }
        string EMP_Badge_Id { get; set; }
        string EMP_CC_Code1 { get; set; }
        string EMP_ACT_Code1 { get; set; }
        char EMP_Clocked_In { get; set; }
        char EMP_Break { get; set; }
        int? EMP_SS_PermissionSet { get; set; }

    }
}
