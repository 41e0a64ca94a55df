/*
 * Exposes a TerminalSchedulesDTO through data. A fresh empty DTO is made by default, or the
 * caller's DTO is kept as passed, and this class does no data-layer work.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// TerminalSchedules class
    /// </summary>
	public class TerminalSchedules : IEntity<TerminalSchedulesDTO>
    {
        #region Constructors
        public TerminalSchedules()
        {
            data = new TerminalSchedulesDTO();
        }
        public TerminalSchedules(TerminalSchedulesDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public TerminalSchedulesDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
