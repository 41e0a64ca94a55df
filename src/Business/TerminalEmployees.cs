/*
 * Holds a TerminalEmployeesDTO in data. The parameterless constructor builds an empty DTO, and the
 * other stores whatever the caller passes. The class has no methods of its own.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// TerminalEmployees class
    /// </summary>
	public class TerminalEmployees : IEntity<TerminalEmployeesDTO>
    {
        #region Constructors
        public TerminalEmployees()
        {
            data = new TerminalEmployeesDTO();
        }
        public TerminalEmployees(TerminalEmployeesDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public TerminalEmployeesDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
