/*
 * Wraps a Link_CMP2ABTDTO in the IEntity contract, with no rules or save logic of its own; callers
 * work on data directly.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Link_CMP2ABT class
    /// </summary>
	public class Link_CMP2ABT : IEntity<Link_CMP2ABTDTO>
    {
        #region Constructors
        /// <summary>
        /// Starts from a new, empty DTO, while the other constructor stores the one passed in.
        /// </summary>
        public Link_CMP2ABT()
        {
            data = new Link_CMP2ABTDTO();
        }
        public Link_CMP2ABT(Link_CMP2ABTDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public Link_CMP2ABTDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
