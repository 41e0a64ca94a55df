/*
 * Data contract linking an integer EMP_ClockNumber to a settable string FUN_Type.
 */
namespace iTimeBusinessLayer.IData.SelfService.Employee
{
    public interface IEMP2FUNCDTO
    {
        int EMP_ClockNumber { get; set; }
        string FUN_Type { get; set; }

    }
}
