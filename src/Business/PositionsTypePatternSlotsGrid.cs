/*
 * Wraps one PositionsTypePatternSlotsGridDTO in data; callers build it empty to fill field by
 * field, or around an existing DTO, and can replace it through the public setter.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// PositionsTypePatternSlotsGrid class
    /// </summary>
    public class PositionsTypePatternSlotsGrid : IEntity<PositionsTypePatternSlotsGridDTO>
    {
        #region Constructors
        public PositionsTypePatternSlotsGrid()
        {
            data = new PositionsTypePatternSlotsGridDTO();
        }
        public PositionsTypePatternSlotsGrid(PositionsTypePatternSlotsGridDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public PositionsTypePatternSlotsGridDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
