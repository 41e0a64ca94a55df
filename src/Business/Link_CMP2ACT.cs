/*
 * Wraps a Link_CMP2ACTDTO in the IEntity contract, with no rules or save logic of its own; callers
 * work on data directly.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Link_CMP2ACT class
    /// </summary>
	public class Link_CMP2ACT : IEntity<Link_CMP2ACTDTO>
    {
        #region Constructors
        /// <summary>
        /// Starts from a new, empty DTO, while the other constructor stores the one passed in.
        /// </summary>
        public Link_CMP2ACT()
        {
            data = new Link_CMP2ACTDTO();
        }
        public Link_CMP2ACT(Link_CMP2ACTDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public Link_CMP2ACTDTO data { get; set; }

        #endregion
        #region Methods

        #endregion
    }
}
