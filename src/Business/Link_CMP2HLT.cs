/*
 * Wraps a Link_CMP2HLTDTO in the IEntity contract, with no rules or save logic of its own; callers
 * work on data directly.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Link_CMP2HLT class
    /// </summary>
	public class Link_CMP2HLT : IEntity<Link_CMP2HLTDTO>
    {
        #region Constructors
        /// <summary>
        /// Starts from a new, empty DTO, while the other constructor stores the one passed in.
        /// </summary>
        public Link_CMP2HLT()
        {
            data = new Link_CMP2HLTDTO();
        }
        public Link_CMP2HLT(Link_CMP2HLTDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public Link_CMP2HLTDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
