/*
 * Carries one isys_itime_ShiftRotations_getDTO row as an IEntity, created blank or from a row the
 * caller already holds.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// isys_itime_ShiftRotations_get class
    /// </summary>
	public class isys_itime_ShiftRotations_get : IEntity<isys_itime_ShiftRotations_getDTO>
    {
        #region Constructors
        public isys_itime_ShiftRotations_get()
        {
            data = new isys_itime_ShiftRotations_getDTO();
        }
        /// <summary>
        /// No lookup or check runs here, and the row is stored as passed.
        /// </summary>
        public isys_itime_ShiftRotations_get(isys_itime_ShiftRotations_getDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public isys_itime_ShiftRotations_getDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
