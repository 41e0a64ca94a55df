/*
 * Holds a single Patrol_Link_Route2LocationDTO in data, made empty or from a DTO handed in, with
 * no lookup by code and no save step of its own.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Patrol_Link_Route2Location class
    /// </summary>
    public class Patrol_Link_Route2Location : IEntity<Patrol_Link_Route2LocationDTO>
    {
        #region Constructors
        public Patrol_Link_Route2Location()
        {
            data = new Patrol_Link_Route2LocationDTO();
        }
        /// <summary>
        /// The DTO is kept as passed in.
        /// </summary>
        public Patrol_Link_Route2Location(Patrol_Link_Route2LocationDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public Patrol_Link_Route2LocationDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
