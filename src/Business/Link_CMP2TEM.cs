/*
 * Wraps a Link_CMP2TEMDTO record as an entity, created either empty or around a given DTO.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Link_CMP2TEM class
    /// </summary>
    public class Link_CMP2TEM : IEntity<Link_CMP2TEMDTO>
    {
        #region Constructors
        public Link_CMP2TEM()
        {
            data = new Link_CMP2TEMDTO();
        }
        public Link_CMP2TEM(Link_CMP2TEMDTO dto)
        {
            // The DTO is stored unchecked, so a null argument leaves data null.
            data = dto;
        }
        #endregion
        #region Properties
        public Link_CMP2TEMDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
