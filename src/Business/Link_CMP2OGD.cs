/*
 * Wraps a Link_CMP2OGDDTO in the IEntity contract, with no rules or save logic of its own; callers
 * work on data directly.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Link_CMP2OGD class
    /// </summary>
	public class Link_CMP2OGD : IEntity<Link_CMP2OGDDTO>
    {
        #region Constructors
        /// <summary>
        /// Starts from a new, empty DTO, while the other constructor stores the one passed in.
        /// </summary>
        public Link_CMP2OGD()
        {
            data = new Link_CMP2OGDDTO();
        }
        public Link_CMP2OGD(Link_CMP2OGDDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public Link_CMP2OGDDTO data { get; set; }

        #endregion
        #region Methods

        #endregion
    }
}
