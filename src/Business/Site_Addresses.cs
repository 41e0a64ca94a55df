/*
 * Wraps a Site_AddressesDTO in the data property. It is either a fresh empty DTO or the caller's
 * DTO stored as given, and the class has no further methods.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Site_Addresses class
    /// </summary>
	public class Site_Addresses : IEntity<Site_AddressesDTO>
    {
        #region Constructors
        public Site_Addresses()
        {
            data = new Site_AddressesDTO();
        }
        public Site_Addresses(Site_AddressesDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public Site_AddressesDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
