using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData.SelfService.RSA2;
using RSA2CheckCallsLibrary;
using iTimeBusinessLayer.Business;
using static iTimeBusinessLayer.ITimeConstants;
using System.Linq.Expressions;
using System.Transactions;
using TalentManagementServices.Helper;

namespace iTimeBusinessLayer.Data
{
    /// <summary>
    /// Read from a database routine that returns the latest status for a slot record rather than
    /// from a plain table.
    /// </summary>
    [TableMapping("[isys_itime_RSA2_GetLatestStatusForSLRID]", null, null)]
    [Entity(typeof(Slot_Record_Status))]
    public class Slot_Record_Status_LatestDTO : BaseObject<Slot_Record_Status_LatestDTO>, ISlot_Record_Status_LatestDTO
  {		
		[DataMapping("SRS_USR_Name", true, false, null, null)]
        public string SRS_USR_Name { get; set; }
		[DataMapping("SSA_Description", true, false, null, null)]
        public string SSA_Description { get; set; }

    }
}
