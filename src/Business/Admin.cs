/*
 * Wraps one admin DTO in data, built empty, around a given DTO, or loaded by string key.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Admin class
    /// </summary>
	public class Admin : IEntity<AdminDTO>
    {
        #region Constructors
        public Admin()
        {
            data = new AdminDTO();
        }
        public Admin(AdminDTO dto)
        {
            data = dto;
        }
        public Admin(string key)
        {
            // The key string is passed to GetObject as the record key.
            data = DataLayer.GetDataLayer.GetObject<AdminDTO>(key);
        }
        #endregion
        #region Properties
        public AdminDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
