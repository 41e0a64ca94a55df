/*
 * One void add from a visitor or contractor key and a type.
 */
namespace iTimeBusinessLayer.Repository
{
    public interface IVisitorHistoryRepository
    {
        void AddFromVisitorContractor(int key, string type);
    }
}
