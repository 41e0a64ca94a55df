/*
 * Data contract holding an integer EMP_ClockNumber plus forename, surname and email strings, all
 * settable.
 */
namespace iTimeBusinessLayer.IData.SelfService.Employee
{
    public interface ICoverGroupEmpDTO
    {
        int EMP_ClockNumber { get; set; }
        string EMP_Forename { get; set; }
        string EMP_Surname { get; set; }
        string EMP_Email { get; set; }

    }
}
