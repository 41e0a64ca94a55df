/*
 * Wraps a Terminal_ClockNumbersDTO, whose type name differs from the class name, in data. It is
 * created empty by default or taken from the caller without loading or validation.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// TerminalClockNumbers class
    /// </summary>
	public class TerminalClockNumbers : IEntity<Terminal_ClockNumbersDTO>
    {
        #region Constructors
        public TerminalClockNumbers()
        {
            data = new Terminal_ClockNumbersDTO();
        }
        public TerminalClockNumbers(Terminal_ClockNumbersDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public Terminal_ClockNumbersDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
