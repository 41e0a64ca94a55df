/*
 * Extends PositionsDTO with a position type description, a pattern description and a slot count,
 * still mapped to the Positions table but tied to the PositionsTypePatternSlotsGrid business type.
 */
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.IData;
using iTimeLanguage;
using welrobex.Common.Data.DataAttributes;

namespace iTimeBusinessLayer.Data
{
    [TableMapping("Positions", null, null)]
    [Entity(typeof(PositionsTypePatternSlotsGrid))]
    public class PositionsTypePatternSlotsGridDTO : PositionsDTO, IPositionsTypePatternSlotsGridDTO
    {

        /// <summary>
        /// The fourth argument names Position_Type here and Check_Call_Pattern below, marking where
        /// these descriptions come from.
        /// </summary>
        [DataMapping("PTY_Description", true, false, "Position_Type", null)]
        public string PTY_Description { get; set; }

        [DataMapping("CCP_Description", true, false, "Check_Call_Pattern", null)]
        public string CCP_Description { get; set; }

        /// <summary>
        /// SlotCount names no other table and is a non-nullable int, so an instance not filled in
        /// holds 0.
        /// </summary>
        [DataMapping("SlotCount", true, false, null, null)]
        public int SlotCount { get; set; }

        public PositionsTypePatternSlotsGridDTO() : base()
        {
        }

    }
}
