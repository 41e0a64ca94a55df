/*
 * Holds a site code and description together with a status id, implementing
 * Iisys_itime_RSA2_GetSiteCodeForDailyRow.
 */
namespace iTimeBusinessLayer.Data
{
    using iTimeBusinessLayer.Helper;
    using welrobex.Common.Data.DataAttributes;
    using iTimeBusinessLayer.Business;
    using iTimeBusinessLayer.IData;

    [Entity(typeof(welrobex_itime_RSA2_GetSiteCodeForDailyRow))]
    public class welrobex_itime_RSA2_GetSiteCodeForDailyRowDTO : Iisys_itime_RSA2_GetSiteCodeForDailyRow
    {
        [DataMapping(WriteToDatabase = true)]
        public string SIT_Code { get; set; }
        [DataMapping(WriteToDatabase = true)]
        public string SIT_Description { get; set; }
        /// <summary>
        /// Only this property names a table, Slot_Record_Status. The two site properties carry no
        /// table name.
        /// </summary>
        [DataMapping(WriteToDatabase = true, DbTableName = "Slot_Record_Status")]
        public int SRS_Id { get; set; }
    }
}
