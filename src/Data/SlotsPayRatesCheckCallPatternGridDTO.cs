/*
 * Extends SlotsDTO with a pay rate code and description and a pattern description, keeping the
 * Slots table mapping but tying the class to the SlotsPayRatesCheckCallPatternGrid business type.
 */
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Helper;
using iTimeBusinessLayer.IData;
using iTimeLanguage;
using welrobex.Common.Data.DataAttributes;

namespace iTimeBusinessLayer.Data
{
    [TableMapping("Slots", null, null)]
    [Entity(typeof(SlotsPayRatesCheckCallPatternGrid))]
    public class SlotsPayRatesCheckCallPatternGridDTO : SlotsDTO, ISlotsPayRatesCheckCallPatternGridDTO
    {

        /// <summary>
        /// The fourth argument names Pay_Rates for the two rate columns and Check_Call_Pattern for
        /// the description below, marking their source tables.
        /// </summary>
        [DataMapping("PRA_Code", true, false, "Pay_Rates", null)]
        public string PRA_Code { get; set; }

        [DataMapping("PRA_Description", true, false, "Pay_Rates", null)]
        public string PRA_Description { get; set; }

        [DataMapping("CCP_Description", true, false, "Check_Call_Pattern", null)]
        public string CCP_Description { get; set; }

        public SlotsPayRatesCheckCallPatternGridDTO() : base()
        {
        }

    }
}
