/*
 * Wraps a Link_EMP2EMPDTO record as an entity, reached through its single data property.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Link_EMP2EMP class
    /// </summary>
    public class Link_EMP2EMP : IEntity<Link_EMP2EMPDTO>
    {
        #region Constructors
        public Link_EMP2EMP()
        {
            data = new Link_EMP2EMPDTO();
        }
        public Link_EMP2EMP(Link_EMP2EMPDTO dto)
        {
            // The DTO is stored unchecked, so passing null leaves data null.
            data = dto;
        }
        #endregion
        #region Properties
        public Link_EMP2EMPDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
