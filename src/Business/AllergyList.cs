/*
 * Holds one allergy-list DTO in data, created empty or around a given DTO, with no loading or
 * saving.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// AllergyList class
    /// </summary>
	public class AllergyList : IEntity<AllergyListDTO>
    {
        #region Constructors
        public AllergyList()
        {
            data = new AllergyListDTO();
        }
        public AllergyList(AllergyListDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public AllergyListDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
