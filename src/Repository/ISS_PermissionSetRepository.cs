/*
 * Declares reads of SS_PermissionSet by id, by company code or as a full list, plus a name check
 * that also takes an id.
 */
using iTimeBusinessLayer.Business;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface ISS_PermissionSetRepository
    {
        SS_PermissionSet GetSSPermissionSetById(int id);

        List<SS_PermissionSet> GetListSSPermissionSet();

        SS_PermissionSet GetPermissionSetForCompany(string companyCode);

        bool CheckSS_PermissionSetNameExists(int id, string name);
    }
}
