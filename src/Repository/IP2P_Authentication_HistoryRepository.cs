/*
 * Declares deleting all authentication history entries for a user name.
 */
namespace iTimeBusinessLayer.Repository
{
    public interface IP2P_Authentication_HistoryRepository
    {
        void DeleteAllByUser(string userName);
    }
}
