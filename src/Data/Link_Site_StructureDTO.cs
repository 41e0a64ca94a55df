/*
 * Represents one row of Link_Site_Structure, placing a site under a set of structure codes, and
 * ties it to the Link_Site_Structure business type through a BaseKeyWrite base.
 */
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Helper;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData;
using iTimeLanguage;


namespace iTimeBusinessLayer.Data
{
    [TableMapping("Link_Site_Structure", null, null)]
    [Entity(typeof(Link_Site_Structure))]
    public class Link_Site_StructureDTO : BaseKeyWrite<Link_Site_StructureDTO>, ILink_Site_StructureDTO
    {
        /// <summary>
        /// Only the site code is marked TableUniqueKey, so each site has at most one row; the three
        /// codes below are plain columns that may change without altering the row's identity.
        /// </summary>
        [TableUniqueKey]
        [DataMapping("LSST_SIT_Code", true, false, null, null)]
        public string LSST_SIT_Code { get; set; }

        [DataMapping("LSST_CMP_Code", true, false, null, null)]
        public string LSST_CMP_Code { get; set; }

        [DataMapping("LSST_DEP_Code", true, false, null, null)]
        public string LSST_DEP_Code { get; set; }

        [DataMapping("LSST_SDP_Code", true, false, null, null)]
        public string LSST_SDP_Code { get; set; }

        public Link_Site_StructureDTO()
        {
        }
    }
}
