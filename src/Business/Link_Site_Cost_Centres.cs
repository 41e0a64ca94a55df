/*
 * Wraps a Link_Site_Cost_CentresDTO record as an entity whose only member is the data property.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Link_Site_Cost_Centres class
    /// </summary>
    public class Link_Site_Cost_Centres : IEntity<Link_Site_Cost_CentresDTO>
    {
        #region Constructors
        public Link_Site_Cost_Centres()
        {
            // Creating an empty DTO here means data is never null straight after construction,
            // before any field is set.
            data = new Link_Site_Cost_CentresDTO();
        }
        public Link_Site_Cost_Centres(Link_Site_Cost_CentresDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public Link_Site_Cost_CentresDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
