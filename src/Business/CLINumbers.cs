/*
 * Holds one CLI-number DTO in data, created empty or around a given DTO, without loading or
 * saving.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// CLINumbers class
    /// </summary>
	public class CLINumbers : IEntity<CLINumbersDTO>
    {
        #region Constructors
        public CLINumbers()
        {
            data = new CLINumbersDTO();
        }
        public CLINumbers(CLINumbersDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public CLINumbersDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
