/*
 * Wraps a Link_CMP2OGWDTO in the IEntity contract, with no rules or save logic of its own; callers
 * work on data directly.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Link_CMP2OGW class
    /// </summary>
	public class Link_CMP2OGW : IEntity<Link_CMP2OGWDTO>
    {
        #region Constructors
        /// <summary>
        /// Starts from a new, empty DTO, while the other constructor stores the one passed in.
        /// </summary>
        public Link_CMP2OGW()
        {
            data = new Link_CMP2OGWDTO();
        }
        public Link_CMP2OGW(Link_CMP2OGWDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public Link_CMP2OGWDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
