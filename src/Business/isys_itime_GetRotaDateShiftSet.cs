/*
 * Wraps one isys_itime_GetRotaDateShiftSetDTO row so that results of that type can be handled as
 * IEntity objects. The class has no logic of its own.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// isys_itime_GetRotaDateShiftSet class
    /// </summary>
	public class isys_itime_GetRotaDateShiftSet : IEntity<isys_itime_GetRotaDateShiftSetDTO>
    {
        #region Constructors
        public isys_itime_GetRotaDateShiftSet()
        {
            data = new isys_itime_GetRotaDateShiftSetDTO();
        }
        /// <summary>
        /// Stores the row as given, null included.
        /// </summary>
        public isys_itime_GetRotaDateShiftSet(isys_itime_GetRotaDateShiftSetDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public isys_itime_GetRotaDateShiftSetDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
