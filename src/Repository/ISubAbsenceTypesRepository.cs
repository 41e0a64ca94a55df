using iTimeBusinessLayer.Business;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// Sub-types of absence.
    /// </summary>
    public interface ISubAbsenceTypesRepository
    {
        List<SubAbsenceTypes> All();
        bool CheckSubAbsenceTypeNameExists(int code, string name);
        /// <summary>
        /// Loads one record by code.
        /// </summary>
        SubAbsenceTypes FromCode(int Code);

        /// <summary>
        /// Returns the records for the given code
        /// </summary>
        /// <param name="code">the code</param>
        List<SubAbsenceTypes> GetListSubAbsenceTypeForCode(int code);

        /// <summary>
        /// Filters by the SAT code, not by the record code.
        /// </summary>
        List<SubAbsenceTypes> GetListSubAbsenceTypeForSAT_Code(int code);
    }
}
