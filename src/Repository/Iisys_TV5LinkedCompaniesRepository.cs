/*
 * One read of welrobex_TV5LinkedCompanies rows by link type and link id.
 */
using iTimeBusinessLayer.Business;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface Iisys_TV5LinkedCompaniesRepository
    {
        List<welrobex_TV5LinkedCompanies> GetListLinkedCompanies(string linkType, string linkID);
    }
}
