/*
 * Maps a row of the Cost Centre Ethnic table that holds a string value for one pair of CCE_CC_Code
 * and CCE_ETH_Id.
 */
using System;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Data
{
    #region Cost Centre Ethnic
    [TableMapping("Cost Centre Ethnic")]
    [Entity(typeof(CostCentreEthnic))]
    public class CostCentreEthnicDTO : BaseObject<CostCentreEthnicDTO>, ICostCentreEthnicDTO
    {
        #region Field Mapping

        /// <summary>
        /// This code and CCE_ETH_Id both carry TableUniqueKey, so the key is the pair, and the same
        /// cost centre code can appear once for each ETH id.
        /// </summary>
        [TableUniqueKey()]
        [DataMapping("CCE_CC_Code", true)]
        public string CCE_CC_Code { get; set; }

        [TableUniqueKey()]
        [DataMapping("CCE_ETH_Id", true)]
        public Int32 CCE_ETH_Id { get; set; }

        [DataMapping("CCE_Value", true)]
        public string CCE_Value { get; set; }

        #endregion
    }
    #endregion
}
