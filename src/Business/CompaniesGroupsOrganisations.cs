/*
 * Wraps one CompaniesGroupsOrganisationsDTO record, created empty or around a caller's DTO, with
 * no loading or saving of its own.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// CompaniesGroupsOrganisations class
    /// </summary>
	public class CompaniesGroupsOrganisations : IEntity<CompaniesGroupsOrganisationsDTO>
    {
        #region Constructors
        public CompaniesGroupsOrganisations()
        {
            data = new CompaniesGroupsOrganisationsDTO();
        }
        public CompaniesGroupsOrganisations(CompaniesGroupsOrganisationsDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        /// <summary>
        /// Public and settable, so callers can swap the wrapped record after construction.
        /// </summary>
        public CompaniesGroupsOrganisationsDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
