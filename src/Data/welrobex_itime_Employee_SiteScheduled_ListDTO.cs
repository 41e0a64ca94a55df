/*
 * Carries one result row listing a site, position type, rota code, date range, rate and pattern
 * description alongside an EPO_Id. It has no TableMapping attribute and no base class, only the
 * Entity link to welrobex_itime_Employee_SiteScheduled_List and the
 * Iisys_itime_Employee_SiteScheduled_ListDTO interface. No property is marked TableUniqueKey, so
 * the mapping gives these rows no key.
 */
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Helper;
using iTimeBusinessLayer.IData;
using welrobex.Common.Data.DataAttributes;


namespace iTimeBusinessLayer.Data
{
    [Entity(typeof(welrobex_itime_Employee_SiteScheduled_List))]
    public class welrobex_itime_Employee_SiteScheduled_ListDTO : Iisys_itime_Employee_SiteScheduled_ListDTO
    {

        [DataMapping("SIT_Code", true, false, null, null)]
        public string SIT_Code { get; set; }

        [DataMapping("SIT_Description", true, false, null, null)]
        public string SIT_Description { get; set; }

        [DataMapping("PTY_Description", true, false, null, null)]
        public string PTY_Description { get; set; }

        [DataMapping("SLO_ROT_Code", true, false, null, null)]
        public string SLO_ROT_Code { get; set; }

        /// <summary>
        /// StartDate is non-nullable while FinishDate is nullable, so a row always has a start but
        /// may have no finish.
        /// </summary>
        [DataMapping("StartDate", true, false, null, null)]
        public System.DateTime StartDate { get; set; }

        [DataMapping("FinishDate", true, false, null, null)]
        public System.DateTime? FinishDate { get; set; }

        /// <summary>
        /// Rate is a decimal, so the value keeps exact decimal digits rather than a binary float.
        /// </summary>
        [DataMapping("Rate", true, false, null, null)]
        public decimal Rate { get; set; }

        [DataMapping("CCP_Description", true, false, null, null)]
        public string CCP_Description { get; set; }

        /// <summary>
        /// EPO_Id is a non-nullable int and reads 0 until assigned.
        /// </summary>
        [DataMapping("EPO_Id", true, false, null, null)]
        public int EPO_Id { get; set; }

        public welrobex_itime_Employee_SiteScheduled_ListDTO() { }
    }
}
