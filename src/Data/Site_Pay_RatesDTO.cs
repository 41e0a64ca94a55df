/*
 * Holds one row of Site_Pay_Rates, linking a site code with a pay rate Id under a separate Id key,
 * and ties it to the Site_Pay_Rates business type.
 */
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.IData;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeLanguage;


namespace iTimeBusinessLayer.Data
{
    [TableMapping("Site_Pay_Rates", null, null)]
    [Entity(typeof(Site_Pay_Rates))]
    public class Site_Pay_RatesDTO: BaseObject<Site_Pay_RatesDTO>, ISite_Pay_RatesDTO
    {
        /// <summary>
        /// The own Id is the only key, so the same site and rate pair is not kept unique by the
        /// mapping.
        /// </summary>
        [TableUniqueKey]
        [DataMapping("SPR_Id", false, false, null, null)]
        public int SPR_Id { get; set; }

        [DataMapping("SPR_SIT_Code", true, false, null, null)]
        public string SPR_SIT_Code { get; set; }

        [DataMapping("SPR_PRA_Id", true, false, null, null)]
        public int SPR_PRA_Id { get; set; }

        public Site_Pay_RatesDTO() : base()
        {
        }
    }
}
