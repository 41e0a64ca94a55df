/*
 * Minimal employee contract: four settable identity and company fields, a FullName that has only a
 * getter so implementers supply it themselves, and GetRuleCode returning an int without arguments.
 */
namespace iTimeBusinessLayer.IData.SelfService.Employee
{
    public interface IEmployeeMinimal
    {
        int EMP_ClockNumber { get; set; }
        string EMP_Forename { get; set; }
        string EMP_Surname { get; set; }
        string EMP_Email { get; set; }
        string EMP_CMP_Code { get; set; }
        string FullName { get; }
        int GetRuleCode();
    }
}
