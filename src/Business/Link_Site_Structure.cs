/*
 * Wraps a Link_Site_StructureDTO record as an entity, reached through its single data property.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Link_Site_Structure class
    /// </summary>
    public class Link_Site_Structure : IEntity<Link_Site_StructureDTO>
    {
        #region Constructors
        public Link_Site_Structure()
        {
            // A new DTO is created here, so data is set before any field is filled in.
            data = new Link_Site_StructureDTO();
        }
        public Link_Site_Structure(Link_Site_StructureDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public Link_Site_StructureDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
