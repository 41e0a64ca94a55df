/*
 * Wraps a Link_CMP2TRLDTO record as an entity whose only member is the data property.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Link_CMP2TRL class
    /// </summary>
    public class Link_CMP2TRL : IEntity<Link_CMP2TRLDTO>
    {
        #region Constructors
        public Link_CMP2TRL()
        {
            // A fresh DTO is created here, so data is set from construction onward.
            data = new Link_CMP2TRLDTO();
        }
        public Link_CMP2TRL(Link_CMP2TRLDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public Link_CMP2TRLDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
