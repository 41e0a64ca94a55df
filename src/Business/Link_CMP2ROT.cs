/*
 * Wraps a Link_CMP2ROTDTO record as an entity, created either empty or around a given DTO.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Link_CMP2ROT class
    /// </summary>
    public class Link_CMP2ROT : IEntity<Link_CMP2ROTDTO>
    {
        #region Constructors
        public Link_CMP2ROT()
        {
            // Creating a fresh DTO here means data is never null straight after construction.
            data = new Link_CMP2ROTDTO();
        }
        public Link_CMP2ROT(Link_CMP2ROTDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public Link_CMP2ROTDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
