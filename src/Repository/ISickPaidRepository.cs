/*
 * Declares grid id and name checks, a lookup by int code, and list reads of SickPaid rows, either
 * all or filtered by company and bool flags.
 */
using iTimeBusinessLayer.Business;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface ISickPaidRepository
    {
        /// <summary>
        /// gridId is nullable, so the check can be made with no grid id.
        /// </summary>
        bool CheckSickPaidGridIdExists(int code, int? gridId);
        bool CheckSickPaidNameExists(int code, string name);
        SickPaid FromCode(int Code);

        /// <summary>
        /// Returns the records for the given company
        /// </summary>
        /// <param name="CMP_Code">the company code</param>
        List<SickPaid> FromCompanyCode(string CMP_Code);
        List<SickPaid> GetListAllSickPaid();
        List<SickPaid> GetListAllSickPaidForCompany(string company, bool excludeRequestHoliday);
        /// <summary>
        /// Takes two separate bool flags, apportion and toil, alongside the company.
        /// </summary>
        List<SickPaid> GetListAllSickPaidForCompanyAndApportionToil(string company, bool apportion, bool toil);
    }
}
