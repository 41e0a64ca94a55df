/*
 * Wraps a Link_CMP2CNLDTO in the IEntity contract, with no rules or save logic of its own; callers
 * work on data directly.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Link_CMP2CNL class
    /// </summary>
	public class Link_CMP2CNL : IEntity<Link_CMP2CNLDTO>
    {
        #region Constructors
        /// <summary>
        /// Starts from a new, empty DTO, while the other constructor stores the one passed in.
        /// </summary>
        public Link_CMP2CNL()
        {
            data = new Link_CMP2CNLDTO();
        }
        public Link_CMP2CNL(Link_CMP2CNLDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public Link_CMP2CNLDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
