/*
 * Per-user KVP reads and writes. GetByUserNameAndType takes only a type, with no user name
 * argument.
 */
using iTimeBusinessLayer.Business;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface IUser_KVPRepository
    {
        User_KVP GetByUserNameAndType(string type);
        List<User_KVP> GetListAllForUser(string userName);
        void User_KVPBatchAddEditDelete(string userName, List<KeyValuePair<string, string>> list);
        void DeleteAllByUser(string userName);
    }
}
