/*
 * Declares one existence check for FireGroup_Reports by integer id.
 */
namespace iTimeBusinessLayer.Repository
{
    using iTimeBusinessLayer.Business;
    
    public interface IFireGroup_ReportsRepository
    {
        bool CheckFireGroup_ReportsIDExists(int id);
    }
}
