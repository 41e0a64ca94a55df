/*
 * Wraps a Link_CMP2AGLDTO in the IEntity contract, with no rules or save logic of its own; callers
 * work on data directly.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Link_CMP2AGL class
    /// </summary>
	public class Link_CMP2AGL : IEntity<Link_CMP2AGLDTO>
    {
        #region Constructors
        /// <summary>
        /// Starts from a new, empty DTO, while the other constructor stores the one passed in.
        /// </summary>
        public Link_CMP2AGL()
        {
            data = new Link_CMP2AGLDTO();
        }
        public Link_CMP2AGL(Link_CMP2AGLDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public Link_CMP2AGLDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
