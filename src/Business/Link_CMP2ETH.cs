/*
 * Wraps a Link_CMP2ETHDTO in the IEntity contract, with no rules or save logic of its own; callers
 * work on data directly.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Link_CMP2ETH class
    /// </summary>
	public class Link_CMP2ETH : IEntity<Link_CMP2ETHDTO>
    {
        #region Constructors
        /// <summary>
        /// Starts from a new, empty DTO, while the other constructor stores the one passed in.
        /// </summary>
        public Link_CMP2ETH()
        {
            data = new Link_CMP2ETHDTO();
        }
        public Link_CMP2ETH(Link_CMP2ETHDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public Link_CMP2ETHDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
