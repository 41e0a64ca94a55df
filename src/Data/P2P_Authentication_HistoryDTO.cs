// ========================================================================
// TABLE - P2P_Authentication_History
// ========================================================================

using welrobex.Common.Data.DataAttributes;
using System;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Helper;
using iTimeBusinessLayer;
using iTimeBusinessLayer.IData;

namespace iTimeBusinessLayer.Data
{
    #region Generic Interface
    #endregion

    #region Concrete Interface
    #endregion

    #region Base Class - Main Query Grid Object
    #endregion

    #region Entity Class - Generated from the Design Screen
    /// <summary>
    /// Maps the P2P_Authentication_History table with P2PAH_PPS_PPS_ID as its one key. Like
    /// Person_TypeDTO and Person_Access_SchedulesDTO, it declares no IData interface beside its
    /// BaseObject base.
    /// </summary>
    [TableMappingAttribute("P2P_Authentication_History")]
    [Entity(typeof(P2P_Authentication_History))]
    public class P2P_Authentication_HistoryDTO : welrobex.Common.Data.BaseObject<P2P_Authentication_HistoryDTO>
    {
		// ========================================================================
		//	Define FIELD properties
		// ========================================================================
        [TableUniqueKeyAttribute()]
        [DataMappingAttribute("P2PAH_PPS_PPS_ID", false, false)]
        public int P2PAH_PPS_PPS_ID { get; set; }

        /// <summary>
        /// The user name is a plain string with no null or length rule in this class.
        /// </summary>
        [DataMappingAttribute("P2PAH_Users_Usrname", true, false)]
        public string P2PAH_Users_Usrname { get; set; }

        /// <summary>
        /// Non-nullable DateTime, so this class cannot express a missing datestamp; an instance
        /// that is never filled reads DateTime.MinValue rather than null.
        /// </summary>
        [DataMappingAttribute("P2PAH_Datestamp", true, false)]
        public DateTime P2PAH_Datestamp { get; set; }

        /// <summary>
        /// A single char; an unset value is '\0', and no set of allowed action letters is defined
        /// or checked in this class.
        /// </summary>
        [DataMappingAttribute("P2PAH_Action", true, false)]
        public char P2PAH_Action { get; set; }

    }
    #endregion

    #region Proc Param Class Object - use function DataAccess.GetDataBaseObjectProcParams()
    #endregion
}
