/*
 * Wraps a Link_CMP2DOCDTO in the IEntity contract, with no rules or save logic of its own; callers
 * work on data directly.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Link_CMP2DOC class
    /// </summary>
	public class Link_CMP2DOC : IEntity<Link_CMP2DOCDTO>
    {
        #region Constructors
        /// <summary>
        /// Starts from a new, empty DTO, while the other constructor stores the one passed in.
        /// </summary>
        public Link_CMP2DOC()
        {
            data = new Link_CMP2DOCDTO();
        }
        public Link_CMP2DOC(Link_CMP2DOCDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public Link_CMP2DOCDTO data { get; set; }

        #endregion
        #region Methods

        #endregion
    }
}
