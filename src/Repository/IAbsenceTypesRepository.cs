/*
 * Repository contract for the Business AbsenceTypes type, shaped like the AbsencePaid repository:
 * grid-id and name existence checks, a lookup by code, and list queries for all rows, for a
 * company code, or for a company narrowed by bool switches.
 */
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface IAbsenceTypesRepository
    {
        /// <summary>
        /// gridId is nullable, so implementers must define how a null grid id is treated by the
        /// check.
        /// </summary>
        bool CheckAbsenceTypesGridIdExists(int code, int? gridId);
        bool CheckAbsenceTypesNameExists(int code, string name);
        iTimeBusinessLayer.Business.AbsenceTypes FromCode(int Code);
        List<iTimeBusinessLayer.Business.AbsenceTypes> FromCompanyCode(string CMP_Code);
        List<iTimeBusinessLayer.Business.AbsenceTypes> GetListAllAbsenceTypes();
        List<iTimeBusinessLayer.Business.AbsenceTypes> GetListAllAbsenceTypesForCompany(string company, bool excludeRequestHoliday);
        List<iTimeBusinessLayer.Business.AbsenceTypes> GetListAllAbsenceTypesForCompanyAndApportionToil(string company, bool apportion, bool toil);
    }
}
