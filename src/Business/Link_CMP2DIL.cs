/*
 * Wraps a Link_CMP2DILDTO in the IEntity contract, with no rules or save logic of its own; callers
 * work on data directly.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Link_CMP2DIL class
    /// </summary>
	public class Link_CMP2DIL : IEntity<Link_CMP2DILDTO>
    {
        #region Constructors
        /// <summary>
        /// Starts from a new, empty DTO, while the other constructor stores the one passed in.
        /// </summary>
        public Link_CMP2DIL()
        {
            data = new Link_CMP2DILDTO();
        }
        public Link_CMP2DIL(Link_CMP2DILDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public Link_CMP2DILDTO data { get; set; }

        #endregion
        #region Methods

        #endregion
    }
}
