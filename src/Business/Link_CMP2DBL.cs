/*
 * Wraps a Link_CMP2DBLDTO in the IEntity contract, with no rules or save logic of its own; callers
 * work on data directly.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Link_CMP2DBL class
    /// </summary>
	public class Link_CMP2DBL : IEntity<Link_CMP2DBLDTO>
    {
        #region Constructors
        /// <summary>
        /// Starts from a new, empty DTO, while the other constructor stores the one passed in.
        /// </summary>
        public Link_CMP2DBL()
        {
            data = new Link_CMP2DBLDTO();
        }
        public Link_CMP2DBL(Link_CMP2DBLDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public Link_CMP2DBLDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
