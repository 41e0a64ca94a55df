/*
 * Represents one row of Link_Site_Groups pairing a site group code with a site code; it derives
 * from BaseKeyWrite, unlike the activity and cost-centre link DTOs.
 */
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Helper;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData;
using iTimeLanguage;


namespace iTimeBusinessLayer.Data
{
    [TableMapping("Link_Site_Groups", null, null)]
    [Entity(typeof(Link_Site_Groups))]
    public class Link_Site_GroupsDTO : BaseKeyWrite<Link_Site_GroupsDTO>, ILink_Site_GroupsDTO
    {
        /// <summary>
        /// Both codes carry TableUniqueKey, so the pair together identifies the row.
        /// </summary>
        [TableUniqueKey]
        [DataMapping("LSGR_SGR_Code", true, false, null, null)]
        public string LSGR_SGR_Code { get; set; }

        [TableUniqueKey]
        [DataMapping("LSGR_SIT_Code", true, false, null, null)]
        public string LSGR_SIT_Code { get; set; }

        public Link_Site_GroupsDTO()
        {
        }
    }
}
