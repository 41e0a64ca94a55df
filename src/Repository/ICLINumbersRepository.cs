/*
 * Declares CLINumbers operations: an existence check, lists by activity code or cost centre code,
 * updates that set a bool value per activity or cost centre code, and single lookups by number.
 */
using System.Collections.Generic;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Repository
{
    public interface ICLINumbersRepository
    {
        bool CheckCLINumberExists(int id, string number);

        List<CLINumbers> GetListForActivityCode(string code);
        List<CLINumbers> GetListForCostCentreCode(string code);
        void UpdateSINEnforcementForActivityCode(string code, bool value);
        void UpdateSINEnforcementForCostCentreCode(string code, bool value);
        CLINumbers CheckCallerIdValid(string clinumber);
        CLINumbers GetSINForCLINumber(string number);

        /// <summary>
        /// Takes two strings and returns a single CLINumbers, unlike the list-returning queries by
        /// activity or cost centre code.
        /// </summary>
        CLINumbers GetCLINumberForCallersTerminalCode(string isActivtiyOrCostCentre, string ActOrCC_Code);
    }
}
