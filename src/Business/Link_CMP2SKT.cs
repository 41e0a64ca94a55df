/*
 * Wraps a Link_CMP2SKTDTO record as an entity, reached through its single data property.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Link_CMP2SKT class
    /// </summary>
    public class Link_CMP2SKT : IEntity<Link_CMP2SKTDTO>
    {
        #region Constructors
        public Link_CMP2SKT()
        {
            // Creating the DTO here means a new entity never starts with data null.
            data = new Link_CMP2SKTDTO();
        }
        public Link_CMP2SKT(Link_CMP2SKTDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public Link_CMP2SKTDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
