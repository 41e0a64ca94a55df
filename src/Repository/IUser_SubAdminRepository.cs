/*
 * Per-user sub-admin settings keyed by User_SubAdminSettingsType: a list read, a batch change and
 * a delete-all. The IsEnabled test takes no user name.
 */
using iTimeBusinessLayer.Business;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface IUser_SubAdminRepository
    {
        List<User_SubAdmin> GetListAllForUser(string userName);
        void User_SubAdminBatchAddEditDelete(string userName, List<KeyValuePair<User_SubAdminSettingsType, string>> list);
        bool IsEnabled(User_SubAdminSettingsType key);
        void DeleteAllByUser(string userName);
    }
}
