/*
 * Wraps a Link_CMP2JOBDTO in the IEntity contract, with no rules or save logic of its own; callers
 * work on data directly.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Link_CMP2JOB class
    /// </summary>
	public class Link_CMP2JOB : IEntity<Link_CMP2JOBDTO>
    {
        #region Constructors
        /// <summary>
        /// Starts from a new, empty DTO, while the other constructor stores the one passed in.
        /// </summary>
        public Link_CMP2JOB()
        {
            data = new Link_CMP2JOBDTO();
        }
        public Link_CMP2JOB(Link_CMP2JOBDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public Link_CMP2JOBDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
