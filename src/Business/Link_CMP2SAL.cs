/*
 * Wraps a Link_CMP2SALDTO record as an entity, reached through its single data property.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Link_CMP2SAL class
    /// </summary>
    public class Link_CMP2SAL : IEntity<Link_CMP2SALDTO>
    {
        #region Constructors
        public Link_CMP2SAL()
        {
            data = new Link_CMP2SALDTO();
        }
        public Link_CMP2SAL(Link_CMP2SALDTO dto)
        {
            // The argument is stored as is, so a null DTO leaves data null.
            data = dto;
        }
        #endregion
        #region Properties
        public Link_CMP2SALDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
