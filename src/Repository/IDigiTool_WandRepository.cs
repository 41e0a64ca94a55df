/*
 * Declares adding a wand code for an employee clock number, and deleting by clock number.
 */
namespace iTimeBusinessLayer.Repository
{
    public interface IDigiTool_WandRepository
    {
        void Add(string wandCode, int employeeClockNumber);
        void DeleteByClockNumber(int employeeClockNumber);
    }
}
