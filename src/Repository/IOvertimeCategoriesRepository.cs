/*
 * Declares OvertimeCategories queries: code and name existence checks, lists for all, the current
 * user or one company, and a list filtered by an int mode and transaction type string.
 */
using iTimeBusinessLayer.Business;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface IOvertimeCategoriesRepository
    {
        bool CheckOvertimeCategoriesCodeExists(string code);
        bool CheckOvertimeCategoriesNameExists(string code, string name);
        List<OvertimeCategories> GetListAllOvertimeCategories();
        List<OvertimeCategories> GetListOvertimeCategoriesForCurrentUser();
        List<OvertimeCategories> GetListAllOvertimeCategoriesForCompany(string companyCode);
        List<OvertimeCategories> AllowApportionment(int mode, string txntype);
    }
}
