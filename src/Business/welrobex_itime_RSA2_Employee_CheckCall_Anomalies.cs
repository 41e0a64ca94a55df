/*
 * Wraps one row of its matching DTO type in the IEntity shape. Nothing here loads, changes or
 * saves the row, which is reached only through data.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// welrobex_itime_RSA2_Employee_CheckCall_Anomalies class
    /// </summary>
	public class welrobex_itime_RSA2_Employee_CheckCall_Anomalies : IEntity<welrobex_itime_RSA2_Employee_CheckCall_AnomaliesDTO>
    {
        #region Constructors
        /// <summary>
        /// Gives data a blank row, which Wrap replaces right after building the entity.
        /// </summary>
        public welrobex_itime_RSA2_Employee_CheckCall_Anomalies()
        {
            data = new welrobex_itime_RSA2_Employee_CheckCall_AnomaliesDTO();
        }
        public welrobex_itime_RSA2_Employee_CheckCall_Anomalies(welrobex_itime_RSA2_Employee_CheckCall_AnomaliesDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public welrobex_itime_RSA2_Employee_CheckCall_AnomaliesDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
