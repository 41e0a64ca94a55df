/*
 * Wraps a Link_CMP2CNTDTO in the IEntity contract, with no rules or save logic of its own; callers
 * work on data directly.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Link_CMP2CNT class
    /// </summary>
	public class Link_CMP2CNT : IEntity<Link_CMP2CNTDTO>
    {
        #region Constructors
        /// <summary>
        /// Starts from a new, empty DTO, while the other constructor stores the one passed in.
        /// </summary>
        public Link_CMP2CNT()
        {
            data = new Link_CMP2CNTDTO();
        }
        public Link_CMP2CNT(Link_CMP2CNTDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public Link_CMP2CNTDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
