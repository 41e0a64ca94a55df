/*
 * Wraps a Link_CMP2CCDTO in the IEntity contract, with no rules or save logic of its own; callers
 * work on data directly.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Link_CMP2CC class
    /// </summary>
	public class Link_CMP2CC : IEntity<Link_CMP2CCDTO>
    {
        #region Constructors
        /// <summary>
        /// Starts from a new, empty DTO, while the other constructor stores the one passed in.
        /// </summary>
        public Link_CMP2CC()
        {
            data = new Link_CMP2CCDTO();
        }
        public Link_CMP2CC(Link_CMP2CCDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public Link_CMP2CCDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
