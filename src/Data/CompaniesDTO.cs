/*
 * Maps a row of the Companies table, keyed on the string CMP_Code, onto the company's name, a
 * training budget, an integer availability value, an email, one custom date and ten free-text
 * custom fields. Its Entity attribute links it to Business.Companies, and the rest of its
 * behaviour comes from BaseKeyWrite.
 */
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using System;
using iTimeBusinessLayer.IData;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Helper;
using Newtonsoft.Json;

namespace iTimeBusinessLayer.Data
{
    #region Companies
    [TableMapping("Companies")]
    [Entity(typeof(Business.Companies))]
    public class CompaniesDTO : BaseKeyWrite<CompaniesDTO>, ICompaniesDTO
    {
        public CompaniesDTO()
            : base()
        {
            // A new instance starts with a training budget of 0 rather than null, so the nullable
            // budget reads 0 until a caller changes it.
            CMP_Training_Budget = 0;
            CMP_RsaAvailability = 0;

        }
        #region Table Field Mappings

        [TableUniqueKey()]
        [DataMapping("CMP_Code", true)]
        public string CMP_Code { get; set; }

        [DataMapping("CMP_Name", true)]
        public string CMP_Name { get; set; }

        [DataMapping("CMP_Training_Budget", true)]
        public decimal? CMP_Training_Budget { get; set; }

        [DataMapping("CMP_Custom1", true)]
        public string CMP_Custom1 { get; set; }

        /// <summary>
        /// CMP_RsaAvailability is a non-nullable int, so it can never hold null, and the
        /// constructor also sets it to 0.
        /// </summary>
        [DataMapping("CMP_RsaAvailability", true)]
        public int CMP_RsaAvailability { get; set; }

        [DataMapping("CMP_CustomDate1", true)]
        public DateTime? CMP_CustomDate1 { get; set; }

        [DataMapping("CMP_Custom2", true)]
        public string CMP_Custom2 { get; set; }

        [DataMapping("CMP_Custom3", true)]
        public string CMP_Custom3 { get; set; }

        [DataMapping("CMP_Custom4", true)]
        public string CMP_Custom4 { get; set; }

        [DataMapping("CMP_Custom5", true)]
        public string CMP_Custom5 { get; set; }

        [DataMapping("CMP_Custom6", true)]
        public string CMP_Custom6 { get; set; }

        [DataMapping("CMP_Custom7", true)]
        public string CMP_Custom7 { get; set; }

        [DataMapping("CMP_Custom8", true)]
        public string CMP_Custom8 { get; set; }

        [DataMapping("CMP_Custom9", true)]
        public string CMP_Custom9 { get; set; }

        [DataMapping("CMP_Custom10", true)]
        public string CMP_Custom10 { get; set; }

        [DataMapping("CMP_Email", true)]
        public string CMP_Email { get; set; }

        #endregion
    }
    #endregion

}
