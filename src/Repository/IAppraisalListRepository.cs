/*
 * Declares an AppraisalList name check taking an int code and a name, a list of all entries, and a
 * list for one company code.
 */
using System.Collections.Generic;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Repository
{
    public interface IAppraisalListRepository
    {
        bool CheckAppraisalListNameExists(int code, string name);
        List<AppraisalList> GetListAllAppraisalList();

        List<AppraisalList> GetListAppraisalListForCompany(string code);
    }
}
