/*
 * Declares a schedule insert and schedule reads for a terminal code, plus a save of employee
 * biometric data.
 */
using iTimeBusinessLayer.Business;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface ITerminalEmployeesRepository
    {
        /// <summary>
        /// clockNo and personType are nullable ints, so either may be passed as null.
        /// </summary>
        void welrobex_itime_fms_InsertTerminalEmployeeSchedules(string terminalCode, int? clockNo, int? personType);

        List<TerminalEmployees> welrobex_itime_fms_GetTerminalEmployeeSchedules(string terminalCode);

        /// <summary>
        /// Overload that also hands back an EmployeeBioData list through an out parameter.
        /// </summary>
        List<TerminalEmployees> welrobex_itime_fms_GetTerminalEmployeeSchedules(string terminalCode, out List<EmployeeBioData> biometrics);

        void SaveEmployeeBiometricData(List<EmployeeBioData> employeeBioData);
    }
}
