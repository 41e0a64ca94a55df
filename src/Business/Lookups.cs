/*
 * Wraps a LookupsDTO record as an entity whose only member is the data property.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Lookups class
    /// </summary>
    public class Lookups : IEntity<LookupsDTO>
    {
        #region Constructors
        public Lookups()
        {
            // Creating the DTO here means a new entity never starts with data null.
            data = new LookupsDTO();
        }
        public Lookups(LookupsDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public LookupsDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
