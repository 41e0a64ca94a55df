/*
 * Repository contract for AccessLevelDetails keyed by an access level code: a training check, a
 * list query, a batch add, edit and delete from tuples of two strings and a bool, and a delete-all
 * by code and char type.
 */
using System;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface IAccessLevelDetailsRepository
    {
        bool CheckAccessLevelDetailsForAccessLevelWithTrainingExists(string code);
        List<iTimeBusinessLayer.Business.AccessLevelDetails> GetListAccessLevelDetailsByAccessLevel(string code);
        void AccessLevelDetailsBatchAddEditDelete(string code, char type, List<Tuple<string, string, bool>> list);
        void DeleteAllForCodeAndType(string code, char type);
    }
}
