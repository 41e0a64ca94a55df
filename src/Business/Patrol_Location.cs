/*
 * Keeps one Patrol_LocationDTO in data, built empty or from a caller's DTO, and offers no methods
 * beyond those two constructors.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Patrol_Location class
    /// </summary>
    public class Patrol_Location : IEntity<Patrol_LocationDTO>
    {
        #region Constructors
        /// <summary>
        /// Gives data a fresh DTO from the start.
        /// </summary>
        public Patrol_Location()
        {
            data = new Patrol_LocationDTO();
        }
        public Patrol_Location(Patrol_LocationDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public Patrol_LocationDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
