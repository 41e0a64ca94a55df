/*
 * Declares the Link_CMP2EXT repository contract, which adds and deletes nothing per company: it
 * tidies non-live companies, lists a company's links and sets four boolean flags on one company
 * and code pair.
 */
using iTimeBusinessLayer.Business;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface ILink_CMP2EXTRepository
    {
        void DeleteTidyNonLiveCompanies(string liveCompaniesSql);
        List<Link_CMP2EXT> GetListAllForCompany(string company);
        void UpdateFlags(string company, string code, bool raise, bool critical, bool ami, bool email);
    }
}
