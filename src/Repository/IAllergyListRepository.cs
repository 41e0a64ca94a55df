/*
 * Declares an AllergyList name check taking an int code and a name, plus lists of all entries and
 * of the entries for one company code.
 */
using System.Collections.Generic;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Repository
{
    public interface IAllergyListRepository
    {
        bool CheckAllergyListNameExists(int code, string name);
        List<AllergyList> GetListAllAllergyList();
        List<AllergyList> GetListAllergyListForCompany(string code);
    }
}
