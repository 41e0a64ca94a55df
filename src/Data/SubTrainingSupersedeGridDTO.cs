/*
 * Reuses the Link_STR_Supersession mapping and its two key codes by inheritance, and adds
 * STR_Name, tagged '[SUB TRAINING LIST]', plus an untagged integer Ticked column.
 */
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Data
{
    [TableMappingAttribute("Link_STR_Supersession")]
    [Entity(typeof(SubTrainingSupersedeGrid))]
    public class SubTrainingSupersedeGridDTO : Link_STR_SupersessionDTO, ISubTrainingSupersedeGridDTO
    {
        [DataMappingAttribute("STR_Name", true, false, "[SUB TRAINING LIST]")]
        public string STR_Name { get; set; }

        [DataMappingAttribute("Ticked", true, false)]
        public int Ticked { get; set; }
    }
}
