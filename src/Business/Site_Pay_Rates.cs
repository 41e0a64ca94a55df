/*
 * Exposes a Site_Pay_RatesDTO through data. A fresh empty DTO is created by default, or the one
 * passed in is kept unchanged, and there are no methods beyond construction.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Site_Pay_Rates class
    /// </summary>
	public class Site_Pay_Rates : IEntity<Site_Pay_RatesDTO>
    {
        #region Constructors
        public Site_Pay_Rates()
        {
            data = new Site_Pay_RatesDTO();
        }
        public Site_Pay_Rates(Site_Pay_RatesDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public Site_Pay_RatesDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
