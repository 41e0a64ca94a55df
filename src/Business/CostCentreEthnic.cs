/*
 * Wraps one CostCentreEthnicDTO record, created empty or around a caller's DTO; this class neither
 * loads nor saves it.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// CostCentreEthnic class
    /// </summary>
	public class CostCentreEthnic : IEntity<CostCentreEthnicDTO>
    {
        #region Constructors
        /// <summary>
        /// Ensures data is set to a fresh, blank DTO.
        /// </summary>
        public CostCentreEthnic()
        {
            data = new CostCentreEthnicDTO();
        }
        public CostCentreEthnic(CostCentreEthnicDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public CostCentreEthnicDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
