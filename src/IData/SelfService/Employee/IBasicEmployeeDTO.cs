/*
 * Data contract pairing an integer ClockNumber with three settable string code properties; it
 * defines no behaviour.
 */
namespace iTimeBusinessLayer.IData.SelfService.Employee
{
    public interface IBasicEmployeeDTO
    {
        int ClockNumber { get; set; }
        string CMP_Code { get; set; }
        string DEP_Code { get; set; }
        string SUB_DEP_Code { get; set; }

    }
}
