/*
 * Holds one row of the Positions table: a site code, a position type code, an optional active date
 * range and an optional link by Id. It is tied to the Positions business type and offers a second
 * constructor that presets the site.
 */
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.IData;
using iTimeLanguage;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using System;

namespace iTimeBusinessLayer.Data
{
    [TableMapping("Positions", null, null)]
    [Entity(typeof(Positions))]
    public class PositionsDTO: BaseObject<PositionsDTO>, IPositionsDTO
    {
        /// <summary>
        /// POS_Id is the key and, like other Id keys here, passes false as its first DataMapping
        /// flag.
        /// </summary>
        [TableUniqueKey]
        [DataMapping("POS_Id", false, false, null, null)]
        public int POS_Id { get; set; }

        [DataMapping("POS_SIT_Code", true, false, null, null)]
        public string POS_SIT_Code { get; set; }

        [DataMapping("POS_PTY_Code", true, false, null, null)]
        public string POS_PTY_Code { get; set; }

        /// <summary>
        /// Both ends of the active range are nullable, so either may be open.
        /// </summary>
        [DataMapping("POS_Active_Date_Start", true, false, null, null)]
        public DateTime? POS_Active_Date_Start { get; set; }

        [DataMapping("POS_Active_Date_Finish", true, false, null, null)]
        public DateTime? POS_Active_Date_Finish { get; set; }

        [DataMapping("POS_CCP_Id", true, false, null, null)]
        public int? POS_CCP_Id { get; set; }

        public PositionsDTO() : base()
        {
        }

        /// <summary>
        /// Chains to the parameterless constructor first, then sets only the site code; every other
        /// property keeps its default, including POS_Id at 0.
        /// </summary>
        public PositionsDTO(string siteCode): this()
        {
            POS_SIT_Code = siteCode;
        }

    }
}
