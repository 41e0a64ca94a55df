/*
 * Holds one Patrol_RouteDTO in data, either created empty or supplied by the caller; data has a
 * public setter, so it can be replaced later.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Patrol_Route class
    /// </summary>
    public class Patrol_Route : IEntity<Patrol_RouteDTO>
    {
        #region Constructors
        public Patrol_Route()
        {
            data = new Patrol_RouteDTO();
        }
        public Patrol_Route(Patrol_RouteDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public Patrol_RouteDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
