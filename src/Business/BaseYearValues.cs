/*
 * Holds one base-year-values DTO in data, created empty or around a given DTO, without any loading
 * or saving.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// BaseYearValues class
    /// </summary>
	public class BaseYearValues : IEntity<BaseYearValuesDTO>
    {
        #region Constructors
        public BaseYearValues()
        {
            data = new BaseYearValuesDTO();
        }
        public BaseYearValues(BaseYearValuesDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public BaseYearValuesDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
