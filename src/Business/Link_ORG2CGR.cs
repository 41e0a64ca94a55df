/*
 * Wraps a Link_ORG2CGRDTO record as an entity, created either empty or around a given DTO.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Link_ORG2CGR class
    /// </summary>
    public class Link_ORG2CGR : IEntity<Link_ORG2CGRDTO>
    {
        #region Constructors
        public Link_ORG2CGR()
        {
            data = new Link_ORG2CGRDTO();
        }
        public Link_ORG2CGR(Link_ORG2CGRDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        /// <summary>
        /// The public setter lets callers replace the wrapped record after construction.
        /// </summary>
        public Link_ORG2CGRDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
