/*
 * Wraps a Link_TEG2TERDTO record as an entity, created either empty or around a given DTO.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Link_TEG2TER class
    /// </summary>
    public class Link_TEG2TER : IEntity<Link_TEG2TERDTO>
    {
        #region Constructors
        public Link_TEG2TER()
        {
            data = new Link_TEG2TERDTO();
        }
        public Link_TEG2TER(Link_TEG2TERDTO dto)
        {
            // No null check is made here, so passing null leaves data null.
            data = dto;
        }
        #endregion
        #region Properties
        public Link_TEG2TERDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
