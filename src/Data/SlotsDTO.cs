/*
 * Holds one row of the Slots table: the position it belongs to, a rota code, an optional pay rate,
 * an optional active date range and its place and link within a pattern. It is tied to the Slots
 * business type. A second constructor presets the owning position.
 */
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Helper;
using iTimeBusinessLayer.IData;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using System;
using iTimeLanguage;


namespace iTimeBusinessLayer.Data
{
    [TableMapping("Slots", null, null)]
    [Entity(typeof(Slots))]
    public class SlotsDTO: BaseObject<SlotsDTO>, ISlotsDTO
    {
        /// <summary>
        /// SLO_Id is the key and passes false as its first DataMapping flag, as the other Id keys
        /// do.
        /// </summary>
        [TableUniqueKey]
        [DataMapping("SLO_Id", false, false, null, null)]
        public int SLO_Id { get; set; }

        [DataMapping("SLO_POS_Id", true, false, null, null)]
        public int SLO_POS_Id { get; set; }

        [DataMapping("SLO_ROT_Code", true, false, null, null)]
        public string SLO_ROT_Code { get; set; }

        /// <summary>
        /// The pay rate link is nullable, so a slot may have none.
        /// </summary>
        [DataMapping("SLO_PRA_Id", true, false, null, null)]
        public int? SLO_PRA_Id { get; set; }

        [DataMapping("SLO_Active_Date_Start", true, false, null, null)]
        public DateTime? SLO_Active_Date_Start { get; set; }

        [DataMapping("SLO_Active_Date_Finish", true, false, null, null)]
        public DateTime? SLO_Active_Date_Finish { get; set; }

        /// <summary>
        /// SLO_CCP_Order is a plain int while SLO_CCP_Id is nullable, so a slot without a pattern
        /// still carries an order of 0.
        /// </summary>
        [DataMapping("SLO_CCP_Order", true, false, null, null)]
        public int SLO_CCP_Order { get; set; }

        [DataMapping("SLO_CCP_Id", true, false, null, null)]
        public int? SLO_CCP_Id { get; set; }

        public SlotsDTO() : base()
        {
        }

        /// <summary>
        /// Chains to the parameterless constructor, then sets only the owning position Id; SLO_Id
        /// stays 0 and every nullable field stays null.
        /// </summary>
        public SlotsDTO(int positionId) : this()
        {
            SLO_POS_Id = positionId;
        }

    }
}
