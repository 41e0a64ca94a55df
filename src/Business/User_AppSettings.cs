/*
 * Pairs a User_AppSettingsDTO record with the IEntity contract, so Wrap can turn fetched records
 * into User_AppSettings objects.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// User_AppSettings class
    /// </summary>
	public class User_AppSettings : IEntity<User_AppSettingsDTO>
    {
        #region Constructors
        /// <summary>
        /// Starts with an empty record rather than null.
        /// </summary>
        public User_AppSettings()
        {
            data = new User_AppSettingsDTO();
        }
        public User_AppSettings(User_AppSettingsDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public User_AppSettingsDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
