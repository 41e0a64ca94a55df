/*
 * Carries a single row of its matching DTO type in data, blank or supplied, with no behaviour of
 * its own.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// welrobex_itime_RSA2_ClosePosition class
    /// </summary>
	public class welrobex_itime_RSA2_ClosePosition : IEntity<welrobex_itime_RSA2_ClosePositionDTO>
    {
        #region Constructors
        /// <summary>
        /// The reflection form of Wrap creates the entity here and then sets data to the fetched
        /// row.
        /// </summary>
        public welrobex_itime_RSA2_ClosePosition()
        {
            data = new welrobex_itime_RSA2_ClosePositionDTO();
        }
        public welrobex_itime_RSA2_ClosePosition(welrobex_itime_RSA2_ClosePositionDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public welrobex_itime_RSA2_ClosePositionDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
