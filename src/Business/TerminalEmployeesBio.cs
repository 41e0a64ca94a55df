/*
 * Carries a TerminalEmployeesBioDTO as the entity's data, either new and empty or supplied by the
 * caller unchanged, with no loading, saving or checks here.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// TerminalEmployeesBio class
    /// </summary>
	public class TerminalEmployeesBio : IEntity<TerminalEmployeesBioDTO>
    {
        #region Constructors
        public TerminalEmployeesBio()
        {
            data = new TerminalEmployeesBioDTO();
        }
        public TerminalEmployeesBio(TerminalEmployeesBioDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public TerminalEmployeesBioDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
