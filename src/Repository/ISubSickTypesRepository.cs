using iTimeBusinessLayer.Business;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// Sub-types of sickness.
    /// </summary>
    public interface ISubSickTypesRepository
    {
        List<SubSickTypes> All();
        bool CheckSubSickTypesNameExists(int code, string name);
        /// <summary>
        /// Loads one record by code.
        /// </summary>
        SubSickTypes FromCode(int Code);

        /// <summary>
        /// Returns the records for the given code
        /// </summary>
        /// <param name="code">the code</param>
        List<SubSickTypes> GetListSubSickTypesForCode(int code);

        /// <summary>
        /// Filters by the SST code, not by the record code.
        /// </summary>
        List<SubSickTypes> GetListSubSickTypesForSSTCode(int code);
    }
}
