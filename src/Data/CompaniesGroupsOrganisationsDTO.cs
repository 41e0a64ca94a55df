/*
 * Holds one row combining organisation, company group and company, and each DataMapping names the
 * table its column comes from: Organisation, Company_Group or Companies. Like the sub-department
 * mapping, it has no base class and no key property.
 */
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Data
{
    #region Organisation
    [TableMapping("Companies")]
    [Entity(typeof(CompaniesGroupsOrganisations))]
    public class CompaniesGroupsOrganisationsDTO : ICompaniesGroupsOrganisationsDTO
    {
        #region Organisation Field Mappings

        [DataMapping("ORG_ID", true, "Organisation")]
        public int ORG_ID { get; set; }

        [DataMapping("ORG_Name", true, "Organisation")]
        public string ORG_Name { get; set; }

        #endregion

        #region Company Groups Field Mappings

        /// <summary>
        /// CGR_ID is nullable while ORG_ID is not, so a row can carry an organisation with no
        /// company group id.
        /// </summary>
        [DataMapping("CGR_ID", true, "Company_Group")]
        public int? CGR_ID { get; set; }

        [DataMapping("CGR_Name", true, "Company_Group")]
        public string CGR_Name { get; set; }
        #endregion

        #region Company Field Mappings

        [DataMapping("CMP_Code", true, "Companies")]
        public string CMP_Code { get; set; }

        [DataMapping("CMP_Name", true, "Companies")]
        public string CMP_Name { get; set; }

        #endregion
    }

    #endregion
}
