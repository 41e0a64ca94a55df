/*
 * Wraps a Link_Site_GroupsDTO record as an entity, created either empty or around a given DTO.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Link_Site_Groups class
    /// </summary>
    public class Link_Site_Groups : IEntity<Link_Site_GroupsDTO>
    {
        #region Constructors
        public Link_Site_Groups()
        {
            data = new Link_Site_GroupsDTO();
        }
        public Link_Site_Groups(Link_Site_GroupsDTO dto)
        {
            // The DTO is stored as given, so a null argument leaves data null.
            data = dto;
        }
        #endregion
        #region Properties
        public Link_Site_GroupsDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
