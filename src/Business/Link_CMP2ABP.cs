/*
 * Wraps a Link_CMP2ABPDTO in the IEntity contract, with no rules or save logic of its own; callers
 * work on data directly.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Link_CMP2ABP class
    /// </summary>
	public class Link_CMP2ABP : IEntity<Link_CMP2ABPDTO>
    {
        #region Constructors
        /// <summary>
        /// Starts from a new, empty DTO, while the other constructor stores the one passed in.
        /// </summary>
        public Link_CMP2ABP()
        {
            data = new Link_CMP2ABPDTO();
        }
        public Link_CMP2ABP(Link_CMP2ABPDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public Link_CMP2ABPDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
