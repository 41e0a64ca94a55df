/*
 * Holds a single PositionsDTO in data, the class's only state, either new and empty or the DTO
 * handed in by the caller.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Positions class
    /// </summary>
    public class Positions : IEntity<PositionsDTO>
    {
        #region Constructors
        public Positions()
        {
            data = new PositionsDTO();
        }
        public Positions(PositionsDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public PositionsDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
