/*
 * Batch-maintains FireGroup_Members for one group ID from int-string-string tuples, and deletes
 * every member for an ID.
 */
using System;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface IFireGroup_MembersRepository
    {
        void FireGroup_MembersBatchAddEditDelete(int ID, List<Tuple<int, string, string>> list);
        void DeleteAllForFireGroupID(int ID);
    }
}
