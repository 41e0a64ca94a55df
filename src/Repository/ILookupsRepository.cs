/*
 * Declares the Lookups repository, where most queries are scoped by a type string: duplicate-name
 * check excluding a code, lists by type or authorised companies, next number for a type, job type
 * lookups and a random tip list.
 */
using iTimeBusinessLayer.Business;
using System;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface ILookupsRepository
    {
        bool CheckLookupsNameExists(int code, string type, string name);
        List<Lookups> GetListAllLookupsForType(string type);
        List<Lookups> GetListLookupsForAuthorisedCompanies(string type);
        int GetLookupsNextNumber(string type);
        string GetEmployeeJobType(string type, int code);
        /// <summary>
        /// Returns an int and string pair for a company code and int code, rather than a Lookups
        /// record.
        /// </summary>
        Tuple<int, string> GetTrainingTemplateLookupJobType(string companycode, int code);
        List<Lookups> GetRandomTipOfTheDay();
    }
}
