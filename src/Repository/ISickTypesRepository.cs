/*
 * Declares grid id and name checks, a lookup by int code, and list reads of SickTypes rows, either
 * all or filtered by company and bool flags.
 */
using iTimeBusinessLayer.Business;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface ISickTypesRepository
    {
        /// <summary>
        /// gridId is nullable, so the check can be made with no grid id.
        /// </summary>
        bool CheckSickTypesGridIdExists(int code, int? gridId);
        bool CheckSickTypesNameExists(int code, string name);
        SickTypes FromCode(int code);

        /// <summary>
        /// Returns the records for the given company
        /// </summary>
        /// <param name="cmpCode">the company code</param>
        List<SickTypes> FromCompanyCode(string cmpCode);
        List<SickTypes> GetListAllSickTypes();
        /// <summary>
        /// excludeRequestHoliday is a bool filter passed with the company string.
        /// </summary>
        List<SickTypes> GetListAllSickTypesForCompany(string company, bool excludeRequestHoliday);
        List<SickTypes> GetListAllSickTypesForCompanyAndApportionToil(string company, bool apportion, bool toil);
    }
}
