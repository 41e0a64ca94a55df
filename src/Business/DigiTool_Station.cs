/*
 * Holds one DigiTool_StationDTO record, either new and empty or passed in by the caller, with no
 * persistence methods of its own.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// DigiTool_Station class
    /// </summary>
	public class DigiTool_Station : IEntity<DigiTool_StationDTO>
    {
        #region Constructors
        /// <summary>
        /// Leaves data non-null by creating a blank DTO.
        /// </summary>
        public DigiTool_Station()
        {
            data = new DigiTool_StationDTO();
        }
        public DigiTool_Station(DigiTool_StationDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public DigiTool_StationDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
