/*
 * Holds one allergy DTO in data, created empty or around a given DTO, without loading or saving.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Allergies class
    /// </summary>
	public class Allergies : IEntity<AllergiesDTO>
    {
        #region Constructors
        public Allergies()
        {
            data = new AllergiesDTO();
        }
        public Allergies(AllergiesDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public AllergiesDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
