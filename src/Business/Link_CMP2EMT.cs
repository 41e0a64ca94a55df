/*
 * Wraps a Link_CMP2EMTDTO in the IEntity contract, with no rules or save logic of its own; callers
 * work on data directly.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Link_CMP2EMT class
    /// </summary>
	public class Link_CMP2EMT : IEntity<Link_CMP2EMTDTO>
    {
        #region Constructors
        /// <summary>
        /// Starts from a new, empty DTO, while the other constructor stores the one passed in.
        /// </summary>
        public Link_CMP2EMT()
        {
            data = new Link_CMP2EMTDTO();
        }
        public Link_CMP2EMT(Link_CMP2EMTDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public Link_CMP2EMTDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
