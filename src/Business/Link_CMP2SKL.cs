/*
 * Wraps a Link_CMP2SKLDTO record as an entity whose only member is the data property.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Link_CMP2SKL class
    /// </summary>
    public class Link_CMP2SKL : IEntity<Link_CMP2SKLDTO>
    {
        #region Constructors
        public Link_CMP2SKL()
        {
            // A new empty DTO is created, so data is set before any field is filled.
            data = new Link_CMP2SKLDTO();
        }
        public Link_CMP2SKL(Link_CMP2SKLDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public Link_CMP2SKLDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
