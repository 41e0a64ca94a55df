/*
 * Declares lookups for DisciplineList records: a name check taking both a code and a name, a full
 * list, and a per-company list.
 */
namespace iTimeBusinessLayer.Repository
{
    using iTimeBusinessLayer.Business;
    using System.Collections.Generic;
    
    public interface IDisciplineListRepository 
    {
        bool CheckDisciplineListNameExists(int code, string name);
        List<DisciplineList> GetListAllDisciplineList();
        List<DisciplineList> GetListDisciplineListForCompany(string code);
    }
}
