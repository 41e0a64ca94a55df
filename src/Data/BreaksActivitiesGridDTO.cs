/*
 * Extends BreaksDTO with ACT_Code and ACT_Name, whose mappings pass "Activities" as the fourth
 * argument where every other column passes null. Both classes map to the Breaks table.
 */
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Data
{
[TableMapping("Breaks", null, null)]
    [Entity(typeof(BreaksActivitiesGrid))]
    public class BreaksActivitiesGridDTO : BreaksDTO, iTimeBusinessLayer.IData.IBreaksActivitiesGridDTO
    {
        [DataMapping("ACT_Code", true, false, "Activities", null)]
        public string ACT_Code { get; set; }
        [DataMapping("ACT_Name", true, false, "Activities", null)]
        public string ACT_Name { get; set; }
        /// <summary>
        /// Only a parameterless constructor exists here, so none of the defaults set by
        /// BreaksDTO(string) apply to grid rows.
        /// </summary>
        public BreaksActivitiesGridDTO()
        {
        }   
    }
}
