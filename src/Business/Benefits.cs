/*
 * Holds one benefit DTO in data, created empty or around a given DTO, with no loading or saving.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Benefits class
    /// </summary>
	public class Benefits : IEntity<BenefitsDTO>
    {
        #region Constructors
        public Benefits()
        {
            data = new BenefitsDTO();
        }
        public Benefits(BenefitsDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public BenefitsDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
