/*
 * Wraps an OrganisationDTO record as an entity, created either empty or around a given DTO.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Organisation class
    /// </summary>
    public class Organisation : IEntity<OrganisationDTO>
    {
        #region Constructors
        public Organisation()
        {
            // A new DTO is created here, so data is set before any field is filled.
            data = new OrganisationDTO();
        }
        public Organisation(OrganisationDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public OrganisationDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
