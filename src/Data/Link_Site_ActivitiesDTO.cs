/*
 * Represents one row of Link_Site_Activities, pairing a site code with an activity code, and ties
 * it to the Link_Site_Activities business type.
 */
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.IData;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeLanguage;


namespace iTimeBusinessLayer.Data
{
    [TableMapping("Link_Site_Activities", null, null)]
    [Entity(typeof(Link_Site_Activities))]
    public class Link_Site_ActivitiesDTO: BaseObject<Link_Site_ActivitiesDTO>, ILink_Site_ActivitiesDTO
    {
        /// <summary>
        /// Both properties carry TableUniqueKey, so a row is identified by the pair of codes
        /// together, not by either alone.
        /// </summary>
        [TableUniqueKey]
        [DataMapping("LSAC_SIT_Code", true, false, null, null)]
        public string LSAC_SIT_Code { get; set; }

        [TableUniqueKey]
        [DataMapping("LSAC_ACT_Code", true, false, null, null)]
        public string LSAC_ACT_Code { get; set; }

        public Link_Site_ActivitiesDTO() : base()
        {
        }
    }
}
