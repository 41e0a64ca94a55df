/*
 * Wraps one company record held in a CompaniesDTO, built empty, around a given DTO, or loaded by
 * code.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Companies class
    /// </summary>
	public class Companies : IEntity<CompaniesDTO>
    {
        #region Constructors
        public Companies()
        {
            data = new CompaniesDTO();
        }
        public Companies(CompaniesDTO dto)
        {
            data = dto;
        }
        /// <summary>
        /// Loads the record whose key is the given code, through the shared data layer instance.
        /// </summary>
        public Companies(string code)
        {
            data = DataLayer.GetDataLayer.GetObject<CompaniesDTO>(code);
        }
        #endregion
        #region Properties
        public CompaniesDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
