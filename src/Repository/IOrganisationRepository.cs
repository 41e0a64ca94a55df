/*
 * Declares Organisation queries: check a name exists for another int id, and list all
 * organisations.
 */
using iTimeBusinessLayer.Business;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface IOrganisationRepository
    {
        bool CheckOrganisationNameExists(int id, string name);
        List<Organisation> GetListAllOrganisations();
    }
}
