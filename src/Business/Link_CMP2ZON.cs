/*
 * Wraps a Link_CMP2ZONDTO record as an entity, created either empty or around a given DTO.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Link_CMP2ZON class
    /// </summary>
    public class Link_CMP2ZON : IEntity<Link_CMP2ZONDTO>
    {
        #region Constructors
        public Link_CMP2ZON()
        {
            // Creating an empty DTO here means data is never null straight after construction.
            data = new Link_CMP2ZONDTO();
        }
        public Link_CMP2ZON(Link_CMP2ZONDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public Link_CMP2ZONDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
