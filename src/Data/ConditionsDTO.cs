/*
 * Maps a row of the Conditions table, keyed on CND_Id, recording a type, a detail text, a code and
 * an optional date range for one clock number.
 */
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData;
using iTimeBusinessLayer.Business;
using System;

namespace iTimeBusinessLayer.Data
{
    #region Conditions
    [TableMapping("Conditions")]
    [Entity(typeof(iTimeBusinessLayer.Business.Conditions))]
    public class ConditionsDTO : BaseObject<ConditionsDTO>, IConditionsDTO
    {
        #region Field Mappings

        public ConditionsDTO() { }

        /// <summary>
        /// Presets the clock number so that a condition for a given clock can be built in one step;
        /// every other field stays null and CND_Id stays 0.
        /// </summary>
        public ConditionsDTO(Int32 clockNo)
        {
            CND_Clock_No = clockNo;
        }

        [TableUniqueKey()]
        [DataMapping("CND_Id", false)]
        public Int32 CND_Id { get; set; }

        [DataMapping("CND_Clock_No", true)]
        public Int32? CND_Clock_No { get; set; }

        [DataMapping("CND_DateFrom", true)]
        public DateTime? CND_DateFrom { get; set; }

        [DataMapping("CND_DateTo", true)]
        public DateTime? CND_DateTo { get; set; }

        [DataMapping("CND_Type", true)]
        public string CND_Type { get; set; }

        [DataMapping("CND_Detail", true)]
        public string CND_Detail { get; set; }

        [DataMapping("CND_Code", true)]
        public int? CND_Code { get; set; }

        #endregion
    }
}
#endregion
