/*
 * Holds a Site_GroupsDTO that is new, supplied by the caller, or fetched by its string code
 * through the shared data layer.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Site_Groups class
    /// </summary>
	public class Site_Groups : IEntity<Site_GroupsDTO>
    {
        #region Constructors
        public Site_Groups()
        {
            data = new Site_GroupsDTO();
        }
        public Site_Groups(Site_GroupsDTO dto)
        {
            data = dto;
        }
        /// <summary>
        /// Data is set straight from GetObject's result for this code, so the caller sees whatever
        /// that lookup returns.
        /// </summary>
        public Site_Groups(string code)
        {
            data = DataLayer.GetDataLayer.GetObject<Site_GroupsDTO>(code);
        }
        #endregion
        #region Properties
        public Site_GroupsDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
