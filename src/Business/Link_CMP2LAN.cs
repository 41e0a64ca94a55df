/*
 * Wraps a Link_CMP2LANDTO in the IEntity contract, with no rules or save logic of its own; callers
 * work on data directly.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Link_CMP2LAN class
    /// </summary>
	public class Link_CMP2LAN : IEntity<Link_CMP2LANDTO>
    {
        #region Constructors
        /// <summary>
        /// Starts from a new, empty DTO, while the other constructor stores the one passed in.
        /// </summary>
        public Link_CMP2LAN()
        {
            data = new Link_CMP2LANDTO();
        }
        public Link_CMP2LAN(Link_CMP2LANDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public Link_CMP2LANDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
