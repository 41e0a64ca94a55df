/*
 * Holds one row of Site_Details, attaching free text notes to a site code under a separate Id key,
 * and ties it to the Site_Details business type.
 */
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.IData;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeLanguage;


namespace iTimeBusinessLayer.Data
{
    [TableMapping("Site_Details", null, null)]
    [Entity(typeof(Site_Details))]
    public class Site_DetailsDTO : BaseObject<Site_DetailsDTO>, ISite_DetailsDTO
    {
        /// <summary>
        /// Only the Id is a key, so the site code does not limit a site to one details row.
        /// </summary>
        [TableUniqueKey]
        [DataMapping("SDE_Id", false, false, null, null)]
        public int SDE_Id { get; set; }

        [DataMapping("SDE_SIT_Code", true, false, null, null)]
        public string SDE_SIT_Code { get; set; }

        [DataMapping("SDE_Notes", true, false, null, null)]
        public string SDE_Notes { get; set; }

        public Site_DetailsDTO()
        {
        }
    }
}
