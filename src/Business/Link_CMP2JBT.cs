/*
 * Wraps a Link_CMP2JBTDTO in the IEntity contract, with no rules or save logic of its own; callers
 * work on data directly.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Link_CMP2JBT class
    /// </summary>
	public class Link_CMP2JBT : IEntity<Link_CMP2JBTDTO>
    {
        #region Constructors
        /// <summary>
        /// Starts from a new, empty DTO, while the other constructor stores the one passed in.
        /// </summary>
        public Link_CMP2JBT()
        {
            data = new Link_CMP2JBTDTO();
        }
        public Link_CMP2JBT(Link_CMP2JBTDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public Link_CMP2JBTDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
