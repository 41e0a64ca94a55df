/*
 * Holds one row of Site_Addresses, linking a site code with an address Id under a separate Id key,
 * and ties it to the Site_Addresses business type.
 */
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.IData;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeLanguage;


namespace iTimeBusinessLayer.Data
{
    [TableMapping("Site_Addresses", null, null)]
    [Entity(typeof(Site_Addresses))]
    public class Site_AddressesDTO : BaseObject<Site_AddressesDTO>, ISite_AddressesDTO
    {
        /// <summary>
        /// The own Id is the only TableUniqueKey, so the site and address pair below is not part of
        /// the row's identity.
        /// </summary>
        [TableUniqueKey]
        [DataMapping("SAD_Id", false, false, null, null)]
        public int SAD_Id { get; set; }

        [DataMapping("SAD_SIT_Code", true, false, null, null)]
        public string SAD_SIT_Code { get; set; }

        [DataMapping("SAD_ADD_Id", true, false, null, null)]
        public int SAD_ADD_Id { get; set; }

        public Site_AddressesDTO()
        {
        }
    }
}
