/*
 * Wraps a Link_CMP2OVCDTO in the IEntity contract, with no rules or save logic of its own; callers
 * work on data directly.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Link_CMP2OVC class
    /// </summary>
	public class Link_CMP2OVC : IEntity<Link_CMP2OVCDTO>
    {
        #region Constructors
        /// <summary>
        /// Starts from a new, empty DTO, while the other constructor stores the one passed in.
        /// </summary>
        public Link_CMP2OVC()
        {
            data = new Link_CMP2OVCDTO();
        }
        public Link_CMP2OVC(Link_CMP2OVCDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public Link_CMP2OVCDTO data { get; set; }

        #endregion
        #region Methods

        #endregion
    }
}
