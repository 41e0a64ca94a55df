/*
 * Holds a Terminal_OptionsDTO that is created empty, supplied by the caller, or loaded by terminal
 * code, and can write it back through SaveRecord.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Terminal_Options class
    /// </summary>
	public class Terminal_Options : IEntity<Terminal_OptionsDTO>
    {
        #region Constructors
        public Terminal_Options()
        {
            data = new Terminal_OptionsDTO();
        }
        public Terminal_Options(Terminal_OptionsDTO dto)
        {
            data = dto;
        }
        /// <summary>
        /// Data is whatever GetObject returns for this terminal code.
        /// </summary>
        public Terminal_Options(string terminalCode)
        {
            data = DataLayer.GetDataLayer.GetObject<Terminal_OptionsDTO>(terminalCode);
        }
        #endregion
        #region Properties
        public Terminal_OptionsDTO data { get; set; }

        #endregion
        #region Methods
        /// <summary>
        /// Delegates straight to data.Save(), so data must be set before calling, or the call
        /// throws.
        /// </summary>
        public void SaveRecord()
        {
            data.Save();
        }
        #endregion
    }
}
