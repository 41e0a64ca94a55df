/*
 * Holds one isys_itime_RSA2_ActiveSlotPayRateDTO row in data, blank or supplied, in the entity
 * shape that the Wrap helpers construct.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// isys_itime_RSA2_ActiveSlotPayRate class
    /// </summary>
	public class isys_itime_RSA2_ActiveSlotPayRate : IEntity<isys_itime_RSA2_ActiveSlotPayRateDTO>
    {
        #region Constructors
        /// <summary>
        /// Wrap calls this first and then overwrites the blank row with the fetched one.
        /// </summary>
        public isys_itime_RSA2_ActiveSlotPayRate()
        {
            data = new isys_itime_RSA2_ActiveSlotPayRateDTO();
        }
        public isys_itime_RSA2_ActiveSlotPayRate(isys_itime_RSA2_ActiveSlotPayRateDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public isys_itime_RSA2_ActiveSlotPayRateDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
