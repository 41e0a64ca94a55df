/*
 * Wraps a MovementTerminalsZonesGridDTO record as an entity, created either empty or around a DTO
 * the caller supplies.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// MovementTerminalsZonesGrid class
    /// </summary>
    public class MovementTerminalsZonesGrid : IEntity<MovementTerminalsZonesGridDTO>
    {
        #region Constructors
        public MovementTerminalsZonesGrid()
        {
            // Creating an empty DTO here means data is never null straight after construction,
            // before any field is filled.
            data = new MovementTerminalsZonesGridDTO();
        }
        public MovementTerminalsZonesGrid(MovementTerminalsZonesGridDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public MovementTerminalsZonesGridDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
