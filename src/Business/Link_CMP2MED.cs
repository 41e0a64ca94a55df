/*
 * Wraps a Link_CMP2MEDDTO in the IEntity contract, with no rules or save logic of its own; callers
 * work on data directly.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Link_CMP2MED class
    /// </summary>
	public class Link_CMP2MED : IEntity<Link_CMP2MEDDTO>
    {
        #region Constructors
        /// <summary>
        /// Starts from a new, empty DTO, while the other constructor stores the one passed in.
        /// </summary>
        public Link_CMP2MED()
        {
            data = new Link_CMP2MEDDTO();
        }
        public Link_CMP2MED(Link_CMP2MEDDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public Link_CMP2MEDDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
