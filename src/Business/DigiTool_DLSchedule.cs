/*
 * Wraps one DigiTool_DLScheduleDTO record, starting from a blank DTO or from one the caller
 * supplies; no load or save happens here.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// DigiTool_DLSchedule class
    /// </summary>
	public class DigiTool_DLSchedule : IEntity<DigiTool_DLScheduleDTO>
    {
        #region Constructors
        public DigiTool_DLSchedule()
        {
            data = new DigiTool_DLScheduleDTO();
        }
        /// <summary>
        /// Stores the passed DTO without any check.
        /// </summary>
        public DigiTool_DLSchedule(DigiTool_DLScheduleDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public DigiTool_DLScheduleDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
