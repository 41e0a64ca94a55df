using iTimeBusinessLayer.Business;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// Sub-types of paid sickness.
    /// </summary>
    public interface ISubSickPaidRepository
    {
        List<SubSickPaid> All();

        bool CheckSubSickPaidNameExists(int code, string name);
        /// <summary>
        /// Loads one record by code.
        /// </summary>
        SubSickPaid FromCode(int Code);

        /// <summary>
        /// Returns the records for the given code
        /// </summary>
        /// <param name="code">the code</param>
        List<SubSickPaid> GetListSubSickPaidForCode(int code);

        /// <summary>
        /// Filters by the SSP code, not by the record code.
        /// </summary>
        List<SubSickPaid> GetListSubSickPaidForSSPCode(int code);
    }
}
