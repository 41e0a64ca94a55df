/*
 * Holds one FatigueInfoDTO record behind IEntity, either newly created and empty or passed in,
 * with no persistence of its own.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// FatigueInfo class
    /// </summary>
	public class FatigueInfo : IEntity<FatigueInfoDTO>
    {
        #region Constructors
        public FatigueInfo()
        {
            data = new FatigueInfoDTO();
        }
        /// <summary>
        /// Stores the given DTO with no check.
        /// </summary>
        public FatigueInfo(FatigueInfoDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public FatigueInfoDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
