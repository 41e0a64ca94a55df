/*
 * Maps one Terminal_Options row, keyed by the terminal code, holding two JSON option strings as
 * raw text. Nothing here parses or compares them, and the constructor starts all three strings as
 * empty so none is null.
 */
using System.ComponentModel.DataAnnotations;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Helper;
using iTimeBusinessLayer.IData;
using welrobex.Common.Data.DataAttributes;

namespace iTimeBusinessLayer.Data
{
    #region Device Options
    [TableMapping("Terminal_Options")]
    [Entity(typeof(Terminal_Options))]
    public class Terminal_OptionsDTO : BaseKeyWrite<Terminal_OptionsDTO>, ITerminal_OptionsDTO
    {
        [TableUniqueKey]
        [DataMapping("TEO_TER_Code")]
        public string TEO_TER_Code { get; set; }
        [DataMapping("TEO_JsonOptions")]
        public string TEO_JsonOptions { get; set; }
        [DataMapping("TEO_JsonOptions_Updated")]
        public string TEO_JsonOptions_Updated { get; set; }

        /// <summary>
        /// Empty strings rather than nulls mean code that reads a fresh instance can call string
        /// members on these properties without a null check.
        /// </summary>
        public Terminal_OptionsDTO()
            : base()
        {
            TEO_TER_Code = "";
            TEO_JsonOptions = "";
            TEO_JsonOptions_Updated = "";
        }
    }
    #endregion Device Options
}
