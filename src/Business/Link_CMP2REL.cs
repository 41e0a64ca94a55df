/*
 * Wraps a Link_CMP2RELDTO in the IEntity contract, with no rules or save logic of its own; callers
 * work on data directly.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Link_CMP2REL class
    /// </summary>
	public class Link_CMP2REL : IEntity<Link_CMP2RELDTO>
    {
        #region Constructors
        /// <summary>
        /// Starts from a new, empty DTO, while the other constructor stores the one passed in.
        /// </summary>
        public Link_CMP2REL()
        {
            data = new Link_CMP2RELDTO();
        }
        public Link_CMP2REL(Link_CMP2RELDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public Link_CMP2RELDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
