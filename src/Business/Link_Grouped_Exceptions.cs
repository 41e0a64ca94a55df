/*
 * Wraps a Link_Grouped_ExceptionsDTO record as an entity, created either empty or around a DTO the
 * caller supplies.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Link_Grouped_Exceptions class
    /// </summary>
    public class Link_Grouped_Exceptions : IEntity<Link_Grouped_ExceptionsDTO>
    {
        #region Constructors
        public Link_Grouped_Exceptions()
        {
            // Creating the DTO here means a new entity never starts with data null, even before
            // any fields are filled.
            data = new Link_Grouped_ExceptionsDTO();
        }
        public Link_Grouped_Exceptions(Link_Grouped_ExceptionsDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public Link_Grouped_ExceptionsDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
