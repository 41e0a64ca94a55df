/*
 * Wraps one cost centre record as a CostCentresDTO, made empty, taken from the caller, or loaded
 * by code through the data layer.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// CostCentres class
    /// </summary>
	public class CostCentres : IEntity<CostCentresDTO>
    {
        #region Constructors
        public CostCentres()
        {
            data = new CostCentresDTO();
        }
        public CostCentres(CostCentresDTO dto)
        {
            data = dto;
        }
        /// <summary>
        /// The code is passed straight to GetObject as the lookup key, untrimmed.
        /// </summary>
        public CostCentres(string code)
        {
            data = DataLayer.GetDataLayer.GetObject<CostCentresDTO>(code);
        }
        #endregion
        #region Properties
        public CostCentresDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
