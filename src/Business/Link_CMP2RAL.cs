/*
 * Wraps a Link_CMP2RALDTO in the IEntity contract, with no rules or save logic of its own; callers
 * work on data directly.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Link_CMP2RAL class
    /// </summary>
	public class Link_CMP2RAL : IEntity<Link_CMP2RALDTO>
    {
        #region Constructors
        /// <summary>
        /// Starts from a new, empty DTO, while the other constructor stores the one passed in.
        /// </summary>
        public Link_CMP2RAL()
        {
            data = new Link_CMP2RALDTO();
        }
        public Link_CMP2RAL(Link_CMP2RALDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public Link_CMP2RALDTO data { get; set; }

        #endregion
        #region Methods

        #endregion
    }
}
