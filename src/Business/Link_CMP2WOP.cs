/*
 * Wraps a Link_CMP2WOPDTO record as an entity, created either empty or around a given DTO.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Link_CMP2WOP class
    /// </summary>
    public class Link_CMP2WOP : IEntity<Link_CMP2WOPDTO>
    {
        #region Constructors
        public Link_CMP2WOP()
        {
            data = new Link_CMP2WOPDTO();
        }
        public Link_CMP2WOP(Link_CMP2WOPDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        /// <summary>
        /// The setter is public, so the wrapped record can be swapped after construction.
        /// </summary>
        public Link_CMP2WOPDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
