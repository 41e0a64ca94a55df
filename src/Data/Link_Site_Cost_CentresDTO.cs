/*
 * Represents one row of Link_Site_Cost_Centres, pairing a site code with a cost centre code, and
 * ties it to the Link_Site_Cost_Centres business type.
 */
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.IData;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeLanguage;


namespace iTimeBusinessLayer.Data
{
    [TableMapping("Link_Site_Cost_Centres", null, null)]
    [Entity(typeof(Link_Site_Cost_Centres))]
    public class Link_Site_Cost_CentresDTO: BaseObject<Link_Site_Cost_CentresDTO>, ILink_Site_Cost_CentresDTO
    {
        /// <summary>
        /// Both codes are marked TableUniqueKey, so the same site may appear with many cost centres
        /// but each pair occurs once.
        /// </summary>
        [TableUniqueKey]
        [DataMapping("LSCC_SIT_Code", true, false, null, null)]
        public string LSCC_SIT_Code { get; set; }

        [TableUniqueKey]
        [DataMapping("LSCC_CC_Code", true, false, null, null)]
        public string LSCC_CC_Code { get; set; }

        public Link_Site_Cost_CentresDTO() : base()
        {
        }
    }
}
