/*
 * Flattens a company, its group and its organisation into one row of ids and names.
 */
namespace iTimeBusinessLayer.IData
{
    public interface ICompaniesGroupsOrganisationsDTO
    {
        /// <summary>
        /// Nullable here, though ICompany_GroupDTO declares CGR_ID as non-nullable int.
        /// </summary>
        int? CGR_ID { get; set; }

        string CGR_Name { get; set; }

        string CMP_Code { get; set; }

        string CMP_Name { get; set; }

        int ORG_ID { get; set; }

        string ORG_Name { get; set; }
    }
}
