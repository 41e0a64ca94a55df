/*
 * Wraps a Link_EMP2CCDTO record as an entity, created either empty or around a given DTO.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Link_EMP2CC class
    /// </summary>
    public class Link_EMP2CC : IEntity<Link_EMP2CCDTO>
    {
        #region Constructors
        public Link_EMP2CC()
        {
            // A new DTO is created here, so data is set before any field is filled.
            data = new Link_EMP2CCDTO();
        }
        public Link_EMP2CC(Link_EMP2CCDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public Link_EMP2CCDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
