/*
 * Wraps a Link_CMP2LOOKDTO in the IEntity contract, with no rules or save logic of its own;
 * callers work on data directly.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Link_CMP2LOOK class
    /// </summary>
	public class Link_CMP2LOOK : IEntity<Link_CMP2LOOKDTO>
    {
        #region Constructors
        /// <summary>
        /// Starts from a new, empty DTO, while the other constructor stores the one passed in.
        /// </summary>
        public Link_CMP2LOOK()
        {
            data = new Link_CMP2LOOKDTO();
        }
        public Link_CMP2LOOK(Link_CMP2LOOKDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public Link_CMP2LOOKDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
