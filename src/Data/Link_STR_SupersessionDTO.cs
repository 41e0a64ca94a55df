/*
 * Maps the Link_STR_Supersession table, where each row pairs two integer codes and both carry
 * TableUniqueKeyAttribute, so a row is identified by the pair rather than either code alone;
 * SubTrainingSupersedeGridDTO inherits both keys.
 */
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Helper;
using iTimeBusinessLayer.IData;

namespace iTimeBusinessLayer.Data
{
    [TableMappingAttribute("Link_STR_Supersession")]
    [Entity(typeof(Link_STR_Supersession))]
    public class Link_STR_SupersessionDTO : BaseKeyWrite<Link_STR_SupersessionDTO>, ILink_STR_SupersessionDTO
    {
        [TableUniqueKeyAttribute()]
        [DataMappingAttribute("LST_STR_Code", true, false)]
        public int LST_STR_Code { get; set; }

        [TableUniqueKeyAttribute()] 
        [DataMappingAttribute("LST_Supersede_Code", true, false)]
        public int LST_Supersede_Code { get; set; }
    }
}
