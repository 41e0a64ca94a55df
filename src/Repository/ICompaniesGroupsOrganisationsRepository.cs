/*
 * Declares two parameterless reads: one returns a string, the other a list of
 * CompaniesGroupsOrganisations.
 */
using iTimeBusinessLayer.Business;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface ICompaniesGroupsOrganisationsRepository
    {
        string GetAuthorisedINListNoCMPForUserName();
        List<CompaniesGroupsOrganisations> GetListAuthorisedNoCMPForUserName();
    }
}
