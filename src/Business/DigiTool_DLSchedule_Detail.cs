/*
 * Wraps one DigiTool_DLSchedule_DetailDTO record behind IEntity, built either with a new empty DTO
 * or around an existing one; no storage calls are made here.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// DigiTool_DLSchedule_Detail class
    /// </summary>
	public class DigiTool_DLSchedule_Detail : IEntity<DigiTool_DLSchedule_DetailDTO>
    {
        #region Constructors
        public DigiTool_DLSchedule_Detail()
        {
            data = new DigiTool_DLSchedule_DetailDTO();
        }
        public DigiTool_DLSchedule_Detail(DigiTool_DLSchedule_DetailDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        /// <summary>
        /// Settable by callers, so the wrapped record can be replaced at any time.
        /// </summary>
        public DigiTool_DLSchedule_DetailDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
