/*
 * Read-write contract with forename and surname strings only.
 */
namespace iTimeBusinessLayer.IData
{
    using System.ComponentModel.DataAnnotations;

    public interface IRotaChangeEmployeeDTO
    {
        string EMP_Forename { get; set; }
        string EMP_Surname { get; set; }
    }
}
