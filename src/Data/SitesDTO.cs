/*
 * Maps one Sites row on the BaseKeyWrite base, keyed on the SIT_Code string. It also holds a
 * description, active start and finish dates, an account manager string, a CCP id and an SRS id.
 * SIT_Description is the same column name that EmployeeSiteStatusGridDTO pulls in with Sites as
 * its fourth argument.
 */
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.Helper;
using iTimeBusinessLayer.Business;
using System;
using System.Linq.Expressions;
using System.Transactions;

namespace iTimeBusinessLayer.Data
{
    [TableMapping("Sites", null, null)]
    [Entity(typeof(Sites))]
    public class SitesDTO : BaseKeyWrite<SitesDTO>, IData.ISitesDTO
    {

		/// <summary>
		/// The key is a string rather than an int, and unlike the int keys elsewhere its first
		/// DataMapping flag is true.
		/// </summary>
		[TableUniqueKeyAttribute]
	    [DataMapping("SIT_Code", true, false, null, null)]
        public string SIT_Code { get; set; }
		[DataMapping("SIT_Description", true, false, null, null)]
        public string SIT_Description { get; set; }
		[DataMapping("SIT_Active_Date_Start", true, false, null, null)]
        public DateTime? SIT_Active_Date_Start { get; set; }
		[DataMapping("SIT_Active_Date_Finish", true, false, null, null)]
        public DateTime? SIT_Active_Date_Finish { get; set; }
		[DataMapping("SIT_AccountManager", true, false, null, null)]
        public string SIT_AccountManager { get; set; }
		[DataMapping("SIT_CCP_Id", true, false, null, null)]
        public int? SIT_CCP_Id { get; set; }
	    /// <summary>
	    /// This is the only column here with a fourth argument, Slot_Record_Status, which names a
	    /// table other than Sites.
	    /// </summary>
	    [DataMapping("SRS_Id", true, false, "Slot_Record_Status", null)]
        public int? SRS_Id { get; set; }
    }
}
