/*
 * Wraps an isys_TV5LinkedCompaniesDTO, whose prefix differs from the class name, in the IEntity
 * contract, with no validation, save or delete logic of its own.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// welrobex_TV5LinkedCompanies class
    /// </summary>
	public class welrobex_TV5LinkedCompanies : IEntity<isys_TV5LinkedCompaniesDTO>
    {
        #region Constructors
        /// <summary>
        /// Starts from a new, empty DTO, while the other constructor stores the one passed in.
        /// </summary>
        public welrobex_TV5LinkedCompanies()
        {
            data = new isys_TV5LinkedCompaniesDTO();
        }
        public welrobex_TV5LinkedCompanies(isys_TV5LinkedCompaniesDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public isys_TV5LinkedCompaniesDTO data { get; set; }

        #endregion
        #region Methods

        #endregion
    }
}
