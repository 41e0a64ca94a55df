/*
 * Declares Documents lookups: a name check taking a code with the name, every document, and a
 * company-limited list whose company set the caller never supplies.
 */
namespace iTimeBusinessLayer.Repository
{
    using iTimeBusinessLayer.Business;
    using System.Collections.Generic;
    
    public interface IDocumentsRepository
    {
        bool CheckDocumentsNameExists(int code, string name);
        List<Documents> GetListAllDocuments();
        List<Documents> GetListDocumentsForAuthorisedCompanies();
    }
}
