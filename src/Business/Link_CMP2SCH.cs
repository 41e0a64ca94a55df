/*
 * Wraps a Link_CMP2SCHDTO record as an entity, created either empty or around a given DTO.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Link_CMP2SCH class
    /// </summary>
    public class Link_CMP2SCH : IEntity<Link_CMP2SCHDTO>
    {
        #region Constructors
        public Link_CMP2SCH()
        {
            data = new Link_CMP2SCHDTO();
        }
        public Link_CMP2SCH(Link_CMP2SCHDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        /// <summary>
        /// The public setter lets callers replace the wrapped record after construction.
        /// </summary>
        public Link_CMP2SCHDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
