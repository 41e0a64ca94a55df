/*
 * Repository contract for the Business AbsencePaid type: two existence checks keyed by an int code
 * with either a nullable grid id or a name, a single lookup by code, and list queries for all
 * rows, for a company code, or for a company narrowed by bool switches.
 */
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface IAbsencePaidRepository
    {
        /// <summary>
        /// gridId is nullable, so implementers must define how a null grid id is treated by the
        /// check.
        /// </summary>
        bool CheckAbsencePaidGridIdExists(int code, int? gridId);
        bool CheckAbsencePaidNameExists(int code, string name);
        iTimeBusinessLayer.Business.AbsencePaid FromCode(int code);
        List<iTimeBusinessLayer.Business.AbsencePaid> FromCompanyCode(string CMP_Code);
        List<iTimeBusinessLayer.Business.AbsencePaid> GetListAllAbsencePaid();
        List<iTimeBusinessLayer.Business.AbsencePaid> GetListAllAbsencePaidForCompany(string company, bool excludeRequestHoliday);
        List<iTimeBusinessLayer.Business.AbsencePaid> GetListAllAbsencePaidForCompanyAndApportionToil(string company, bool apportion, bool toil);
    }
}
