/*
 * Declares a flat row of clock number, company, department and sub-department codes, with
 * employee, department and sub-department name strings.
 */
namespace iTimeBusinessLayer.IData
{
    public interface IEmployeeDeptSDeptDetailsDTO
    {
        int EMP_CLOCKNUMBER { get; set; }
        string EMP_CMP_Code { get; set; }
        string EMP_DEP_Code { get; set; }
        string EMP_SUB_DEP_Code { get; set; }
        string Employee { get; set; }
        string Department_Name { get; set; }
        string Sub_Department_Name { get; set; }
    }
}
