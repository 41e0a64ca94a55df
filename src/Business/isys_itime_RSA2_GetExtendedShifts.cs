/*
 * Wraps a single isys_itime_RSA2_GetExtendedShiftsDTO row. The class neither loads nor saves it
 * and only carries it in data.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// isys_itime_RSA2_GetExtendedShifts class
    /// </summary>
	public class isys_itime_RSA2_GetExtendedShifts : IEntity<isys_itime_RSA2_GetExtendedShiftsDTO>
    {
        #region Constructors
        /// <summary>
        /// Starts data as a blank row, so it is never null straight after this constructor.
        /// </summary>
        public isys_itime_RSA2_GetExtendedShifts()
        {
            data = new isys_itime_RSA2_GetExtendedShiftsDTO();
        }
        public isys_itime_RSA2_GetExtendedShifts(isys_itime_RSA2_GetExtendedShiftsDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public isys_itime_RSA2_GetExtendedShiftsDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
