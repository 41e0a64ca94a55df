/*
 * Wraps a Link_Site_ActivitiesDTO record as an entity, created either empty or around a DTO the
 * caller supplies.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Link_Site_Activities class
    /// </summary>
    public class Link_Site_Activities : IEntity<Link_Site_ActivitiesDTO>
    {
        #region Constructors
        public Link_Site_Activities()
        {
            data = new Link_Site_ActivitiesDTO();
        }
        public Link_Site_Activities(Link_Site_ActivitiesDTO dto)
        {
            // The argument is stored with no null check, so passing null leaves data null.
            data = dto;
        }
        #endregion
        #region Properties
        public Link_Site_ActivitiesDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
