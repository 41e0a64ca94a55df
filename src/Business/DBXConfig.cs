/*
 * Wraps one DBXConfigDTO configuration record, which can be made empty, taken from a DTO, or
 * loaded from the data layer by a string key or by a licence type.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// DBXConfig class
    /// </summary>
	public class DBXConfig : IEntity<DBXConfigDTO>
    {
        #region Constructors
        public DBXConfig()
        {
            data = new DBXConfigDTO();
        }
        public DBXConfig(DBXConfigDTO dto)
        {
            data = dto;
        }
        public DBXConfig(string key)
        {
            data = DataLayer.GetDataLayer.GetObject<DBXConfigDTO>(key);
        }
        /// <summary>
        /// Converts the licence type to a key with HandleKey, then loads the same way as the string
        /// overload.
        /// </summary>
        public DBXConfig(DBXLicenceType key)
        {
            data = DataLayer.GetDataLayer.GetObject<DBXConfigDTO>(key.HandleKey());
        }
        #endregion
        #region Properties
        public DBXConfigDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
