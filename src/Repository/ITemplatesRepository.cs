/*
 * Declares a name check by id and name, and two parameterless list reads of Templates.
 */
using iTimeBusinessLayer.Business;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface ITemplatesRepository
    {
        bool CheckTemplatesNameExists(int id, string name);
        List<Templates> GetListAllTemplates();
        List<Templates> GetListUserTemplates();
    }
}
