/*
 * Describes a DigiTool_Wand row that links a wand code to an employee clock number; both columns
 * are marked TableUniqueKey, so the pair together forms the key.
 */
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData;
using iTimeBusinessLayer.Business;


namespace iTimeBusinessLayer.Data
{
    [TableMapping("DigiTool_Wand")]
    [Entity(typeof(DigiTool_Wand))]
    public class DigiTool_WandDTO : BaseObject<DigiTool_WandDTO>, IDigiTool_WandDTO
    {
        [TableUniqueKey]
        [DataMapping("DIW_Code", true, false)]
        public string DIW_Code { get; set; }

        [TableUniqueKey]
        [DataMapping("DIW_EMP_ClockNumber", true, false)]
        public int DIW_EMP_ClockNumber { get; set; }

        public DigiTool_WandDTO()
        {
        }
    }
}
