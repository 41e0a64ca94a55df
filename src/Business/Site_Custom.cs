/*
 * Holds one Site_CustomDTO in data, created empty by the parameterless constructor or taken
 * unchanged from the caller, with no further behaviour.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Site_Custom class
    /// </summary>
	public class Site_Custom : IEntity<Site_CustomDTO>
    {
        #region Constructors
        public Site_Custom()
        {
            data = new Site_CustomDTO();
        }
        public Site_Custom(Site_CustomDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public Site_CustomDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
