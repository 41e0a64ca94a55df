/*
 * Holds one Terminals_SettingsDTO record, blank or supplied. Its parameterless constructor and
 * public data setter let the Wrap extensions build one around a fetched record.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Terminals_Settings class
    /// </summary>
	public class Terminals_Settings : IEntity<Terminals_SettingsDTO>
    {
        #region Constructors
        public Terminals_Settings()
        {
            data = new Terminals_SettingsDTO();
        }
        public Terminals_Settings(Terminals_SettingsDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public Terminals_SettingsDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
