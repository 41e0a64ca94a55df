/*
 * Wraps one DigiTool_WandDTO record, created empty or from a caller's DTO, and exposes it through
 * data.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// DigiTool_Wand class
    /// </summary>
	public class DigiTool_Wand : IEntity<DigiTool_WandDTO>
    {
        #region Constructors
        public DigiTool_Wand()
        {
            data = new DigiTool_WandDTO();
        }
        /// <summary>
        /// Accepts the DTO as given, with no check.
        /// </summary>
        public DigiTool_Wand(DigiTool_WandDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public DigiTool_WandDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
