/*
 * Declares reads, a delete and an existence check for SS_PermissionSetRules, keyed by an int
 * permission set id.
 */
using iTimeBusinessLayer.Business;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface ISS_PermissionSetRulesRepository
    {
        List<SS_PermissionSetRules> GetListRulesForPermissionSet(int permissionSetId);

        /// <summary>
        /// Takes no arguments, unlike the other read here.
        /// </summary>
        List<SS_PermissionSetRules> GetListSSPermissionSet();

        void DeleteAllForPermissionSet(int permissionSetId);

        /// <summary>
        /// Checks by permission set id together with a flag string.
        /// </summary>
        bool Exists(int permissionSetId, string flag);
    }
}
