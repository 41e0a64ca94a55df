/*
 * Declares Companies operations: existence checks, a live company count, lists of all companies
 * and of those for the user, a string from GetLiveCompaniesSQL, and two parameterless maintenance
 * calls.
 */
using System.Collections.Generic;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Repository
{
    public interface ICompaniesRepository
    {
        bool CheckCompaniesCodeExists(string code);
        bool CheckCompaniesNameExists(string code, string name);
        int CountLiveCompanies();
        List<Companies> GetListCompaniesAll();
        List<Companies> GetListForUser();

        string GetLiveCompaniesSQL();

        void LinkToExceptionTypes();

        void TidyNonLiveLinks();
    }
}
