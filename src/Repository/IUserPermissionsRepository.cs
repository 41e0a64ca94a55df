/*
 * Per-user permission storage: single adds, reads with descriptions, full deletes, a batch change
 * from key/value pairs, and a count filtered by three string codes.
 */
using iTimeBusinessLayer.Business;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface IUserPermissionsRepository
    {
        void Add(string name, string type, string code);
        List<UserPermissionsDescription> GetListAllUserPermissionsWithDescriptionByUser(string userName);
        void DeleteAllByUser(string userName);
        void UserPermissionsBatchAddEditDelete(string userName, List<KeyValuePair<string, string>> list);
        int getPermissionsCount(string userName, string p_CMP, string p_DEP, string p_SDP);
    }
}
