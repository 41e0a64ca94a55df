/*
 * Holds one access-level-details grid DTO in data, built empty or around a given DTO, with no
 * loading or saving of its own.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// AccessLevelDetailsGrid class
    /// </summary>
	public class AccessLevelDetailsGrid : IEntity<AccessLevelDetailsGridDTO>
    {
        #region Constructors
        public AccessLevelDetailsGrid()
        {
            data = new AccessLevelDetailsGridDTO();
        }
        public AccessLevelDetailsGrid(AccessLevelDetailsGridDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public AccessLevelDetailsGridDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
