/*
 * Holds one Working_Day_ShiftsGridDTO row, with no loading, saving or other behaviour in this
 * class.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Working_Day_ShiftsGrid class
    /// </summary>
	public class Working_Day_ShiftsGrid : IEntity<Working_Day_ShiftsGridDTO>
    {
        #region Constructors
        public Working_Day_ShiftsGrid()
        {
            data = new Working_Day_ShiftsGridDTO();
        }
        /// <summary>
        /// The row is stored exactly as passed, with no null check.
        /// </summary>
        public Working_Day_ShiftsGrid(Working_Day_ShiftsGridDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public Working_Day_ShiftsGridDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
