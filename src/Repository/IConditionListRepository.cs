/*
 * Declares a ConditionList name check taking an int code and a name, a list of all entries, and a
 * list for one company.
 */
using System.Collections.Generic;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Repository
{
    public interface IConditionListRepository
    {
        bool CheckConditionListNameExists(int code, string name);
        List<ConditionList> GetListAllConditionList();
        List<ConditionList> GetListConditionListForCompany(string code);
    }
}
