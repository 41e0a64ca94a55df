using iTimeBusinessLayer.Business;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// Sub-types of paid absence.
    /// </summary>
    public interface ISubAbsencePaidRepository
    {
        List<SubAbsencePaid> All();

        bool CheckSubAbsencePaidNameExists(int code, string name);
        /// <summary>
        /// Loads one record by code.
        /// </summary>
        SubAbsencePaid FromCode(int Code);

        /// <summary>
        /// Returns the records for the given code
        /// </summary>
        /// <param name="code">the code</param>
        List<SubAbsencePaid> GetListSubAbsencePaidForCode(int code);

        /// <summary>
        /// Filters by the SAP code, not by the record code.
        /// </summary>
        List<SubAbsencePaid> GetListSubAbsencePaidForSAP_Code(int code);
    }
}
