/*
 * Represents a CLI Numbers row that links a number to a CC code and an activity code, keyed by the
 * int CLI_Id. The three-argument constructor prepares a new row already flagged as primary.
 */
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Data
{
[TableMapping("CLI Numbers", null, null)]
    [Entity(typeof(CLINumbers))]
    public class CLINumbersDTO : BaseObject<CLINumbersDTO>, iTimeBusinessLayer.IData.ICLINumbersDTO
    {
        // Table Key
        [TableUniqueKey]
        [DataMapping("CLI_Id", false, false, null, null)]
        public int CLI_Id { get; set; }
        // Parent Key
        [DataMapping("CLI_CC_Code", true, false, null, null)]
        public string CLI_CC_Code { get; set; }
        [DataMapping("CLI_ACT_Code", true, false, null, null)]
        public string CLI_ACT_Code { get; set; }
        [DataMapping("CLI_Number", true, false, null, null)]
        public string CLI_Number { get; set; }
        [DataMapping("CLI_Primary", true, false, null, null)]
        public string CLI_Primary { get; set; }
        [DataMapping("CLI_SIN_Enforcement", true, false, null, null)]
        public char? CLI_SIN_Enforcement { get; set; }
        [DataMapping("CLI_Unregistered", true, false, null, null)]
        public string CLI_Unregistered { get; set; }

        public CLINumbersDTO()
        {
        }   
        /// <summary>
        /// Sets CLI_Primary to "Y" unconditionally and sets CLI_SIN_Enforcement to 'Y' only when
        /// sinEnforcement is true. When it is false, the flag stays null rather than 'N'.
        /// CLI_Number and CLI_Unregistered also stay null.
        /// </summary>
        public CLINumbersDTO(string ccCode, string actCode, bool sinEnforcement) : this()
        {
            this.CLI_CC_Code = ccCode;
            this.CLI_ACT_Code = actCode;
            this.CLI_Primary = "Y";
            if (sinEnforcement)
                this.CLI_SIN_Enforcement = 'Y';
        }
    }
}
