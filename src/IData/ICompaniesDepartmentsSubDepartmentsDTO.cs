/*
 * Flattens a company, department and sub-department into one row of codes and names with an int
 * permission.
 */
namespace iTimeBusinessLayer.IData
{
    public interface ICompaniesDepartmentsSubDepartmentsDTO
    {
        string CMP_Code { get; set; }

        string CMP_Name { get; set; }

        string DEP_Code { get; set; }

        string DEP_Name { get; set; }

        string SDP_Code { get; set; }

        string SDP_Name { get; set; }

        int Permission { get; set; }
    }
}
