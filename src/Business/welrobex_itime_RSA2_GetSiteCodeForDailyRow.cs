/*
 * Wraps a welrobex_itime_RSA2_GetSiteCodeForDailyRowDTO as an IEntity; data starts as a new DTO or
 * as a DTO the caller passes in.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Repository;

namespace iTimeBusinessLayer.Business
{
    public class welrobex_itime_RSA2_GetSiteCodeForDailyRow : IEntity<welrobex_itime_RSA2_GetSiteCodeForDailyRowDTO>
    {
        /// <summary>
        /// Gives data a new DTO, so it is non-null until something sets it.
        /// </summary>
        public welrobex_itime_RSA2_GetSiteCodeForDailyRow() {        
            data = new welrobex_itime_RSA2_GetSiteCodeForDailyRowDTO(); 
        }
        public welrobex_itime_RSA2_GetSiteCodeForDailyRow(welrobex_itime_RSA2_GetSiteCodeForDailyRowDTO dto) { data = dto; }
        public welrobex_itime_RSA2_GetSiteCodeForDailyRowDTO data { get; set; }
    }
}
