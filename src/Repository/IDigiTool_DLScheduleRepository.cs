/*
 * Declares one bool name check that takes an int id and a name.
 */
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Repository
{
    public interface IDigiTool_DLScheduleRepository
    {
        bool CheckDigiTool_DLScheduleNameExists(int id, string name);
    }
}
