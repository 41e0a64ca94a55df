/*
 * Wraps a Link_CMP2CGRDTO in the IEntity contract, with no rules or save logic of its own; callers
 * work on data directly.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Link_CMP2CGR class
    /// </summary>
	public class Link_CMP2CGR : IEntity<Link_CMP2CGRDTO>
    {
        #region Constructors
        /// <summary>
        /// Starts from a new, empty DTO, while the other constructor stores the one passed in.
        /// </summary>
        public Link_CMP2CGR()
        {
            data = new Link_CMP2CGRDTO();
        }
        public Link_CMP2CGR(Link_CMP2CGRDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public Link_CMP2CGRDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
