/*
 * Wraps one DisabilityListDTO record, made empty or around a given DTO, with no methods beyond the
 * data property.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// DisabilityList class
    /// </summary>
	public class DisabilityList : IEntity<DisabilityListDTO>
    {
        #region Constructors
        public DisabilityList()
        {
            data = new DisabilityListDTO();
        }
        /// <summary>
        /// Keeps the caller's DTO as data, unchecked.
        /// </summary>
        public DisabilityList(DisabilityListDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public DisabilityListDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
