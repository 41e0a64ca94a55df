/*
 * Wraps one Fatigue_ManagementDTO record, made empty or around a caller's DTO, and exposes it only
 * through the data property.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Fatigue_Management class
    /// </summary>
	public class Fatigue_Management : IEntity<Fatigue_ManagementDTO>
    {
        #region Constructors
        /// <summary>
        /// Sets data to a fresh DTO so it starts non-null.
        /// </summary>
        public Fatigue_Management()
        {
            data = new Fatigue_ManagementDTO();
        }
        public Fatigue_Management(Fatigue_ManagementDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public Fatigue_ManagementDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
