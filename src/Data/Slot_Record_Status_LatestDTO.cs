/*
 * Maps two string columns, a user name and an SSA description, from the bracketed database object
 * named in TableMapping. No member carries TableUniqueKeyAttribute, so unlike most DTOs here no
 * key column is declared.
 */
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData.SelfService.RSA2;
using iTimeBusinessLayer.Business;
using System.Linq.Expressions;
using System.Transactions;

namespace iTimeBusinessLayer.Data
{
    [TableMapping("[isys_itime_RSA2_GetLatestStatusForSLRID]", null, null)]
    [Entity(typeof(Business.SelfService.Rotas.Slot_Record_Status_Latest))]
    public class Slot_Record_Status_LatestDTO : BaseObject<Slot_Record_Status_LatestDTO>, ISlot_Record_Status_LatestDTO
  {		
		[DataMapping("SRS_USR_Name", true, false, null, null)]
        public string SRS_USR_Name { get; set; }
		[DataMapping("SSA_Description", true, false, null, null)]
        public string SSA_Description { get; set; }

    }
}
