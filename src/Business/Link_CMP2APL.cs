/*
 * Wraps a Link_CMP2APLDTO in the IEntity contract, with no rules or save logic of its own; callers
 * work on data directly.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Link_CMP2APL class
    /// </summary>
	public class Link_CMP2APL : IEntity<Link_CMP2APLDTO>
    {
        #region Constructors
        /// <summary>
        /// Starts from a new, empty DTO, while the other constructor stores the one passed in.
        /// </summary>
        public Link_CMP2APL()
        {
            data = new Link_CMP2APLDTO();
        }
        public Link_CMP2APL(Link_CMP2APLDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public Link_CMP2APLDTO data { get; set; }

        #endregion
        #region Methods

        #endregion
    }
}
