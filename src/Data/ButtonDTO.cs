/*
 * Maps a Button row whose two string columns, BUT_Code and BUT_CC_Code, both carry TableUniqueKey,
 * so a row is identified by the pair rather than by one column.
 */
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Data
{
[TableMapping("Button", null, null)]
    [Entity(typeof(button))]
    public class ButtonDTO : BaseObject<ButtonDTO>, iTimeBusinessLayer.IData.IButtonDTO
    {
        // Table Key
        [TableUniqueKey]
        [DataMapping("BUT_Code", true, false, null, null)]
        public string BUT_Code { get; set; }
        // Parent Key
        [TableUniqueKey]
        [DataMapping("BUT_CC_Code", true, false, null, null)]
        public string BUT_CC_Code { get; set; }

        public ButtonDTO()
        {
        }   
        
        /// <summary>
        /// Sets only the parent code; BUT_Code stays null until assigned.
        /// </summary>
        public ButtonDTO(string parentKey) : this()
        {
            this.BUT_CC_Code = parentKey;   
        }
    }
}
