/*
 * Wraps a Link_CMP2SKPDTO record as an entity, created either empty or around a given DTO.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Link_CMP2SKP class
    /// </summary>
    public class Link_CMP2SKP : IEntity<Link_CMP2SKPDTO>
    {
        #region Constructors
        public Link_CMP2SKP()
        {
            data = new Link_CMP2SKPDTO();
        }
        public Link_CMP2SKP(Link_CMP2SKPDTO dto)
        {
            // No null check is made here, so passing null leaves data null.
            data = dto;
        }
        #endregion
        #region Properties
        public Link_CMP2SKPDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
