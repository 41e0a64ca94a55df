/*
 * Wraps a Site_DetailsDTO as an entity. The data is either a new empty DTO or the caller's DTO
 * stored as is, with nothing loaded or saved here.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Site_Details class
    /// </summary>
	public class Site_Details : IEntity<Site_DetailsDTO>
    {
        #region Constructors
        public Site_Details()
        {
            data = new Site_DetailsDTO();
        }
        public Site_Details(Site_DetailsDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public Site_DetailsDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
