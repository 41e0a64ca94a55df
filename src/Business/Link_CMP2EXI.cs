/*
 * Wraps a Link_CMP2EXIDTO in the IEntity contract, with no rules or save logic of its own; callers
 * work on data directly.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Link_CMP2EXI class
    /// </summary>
	public class Link_CMP2EXI : IEntity<Link_CMP2EXIDTO>
    {
        #region Constructors
        /// <summary>
        /// Starts from a new, empty DTO, while the other constructor stores the one passed in.
        /// </summary>
        public Link_CMP2EXI()
        {
            data = new Link_CMP2EXIDTO();
        }
        public Link_CMP2EXI(Link_CMP2EXIDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public Link_CMP2EXIDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
