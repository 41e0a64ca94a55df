/*
 * Wraps a GeoLocationDTO as an IEntity, created either around a new DTO or around one supplied by
 * the caller, which is stored as given.
 */
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Repository;
using static welrobex.Common.Data.DataLayer;
using welrobex.Common.Data;

namespace iTimeBusinessLayer.Business
{
    public class GeoLocation : IEntity<GeoLocationDTO>
    {
        #region Constructors

        public GeoLocation()
        {
            data = new GeoLocationDTO();
        }

        public GeoLocation(GeoLocationDTO dto)
        {
            data = dto;
        }
        #endregion Constructors

        public GeoLocationDTO data { get; set; }
    }
}
