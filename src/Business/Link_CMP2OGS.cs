/*
 * Wraps a Link_CMP2OGSDTO in the IEntity contract, with no rules or save logic of its own; callers
 * work on data directly.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Link_CMP2OGS class
    /// </summary>
	public class Link_CMP2OGS : IEntity<Link_CMP2OGSDTO>
    {
        #region Constructors
        /// <summary>
        /// Starts from a new, empty DTO, while the other constructor stores the one passed in.
        /// </summary>
        public Link_CMP2OGS()
        {
            data = new Link_CMP2OGSDTO();
        }
        public Link_CMP2OGS(Link_CMP2OGSDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public Link_CMP2OGSDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
