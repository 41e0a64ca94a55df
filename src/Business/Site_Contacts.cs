/*
 * Exposes a Site_ContactsDTO through data. The parameterless constructor creates an empty one, and
 * the other keeps the DTO passed in without checks or loading.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Site_Contacts class
    /// </summary>
	public class Site_Contacts : IEntity<Site_ContactsDTO>
    {
        #region Constructors
        public Site_Contacts()
        {
            data = new Site_ContactsDTO();
        }
        public Site_Contacts(Site_ContactsDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public Site_ContactsDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
