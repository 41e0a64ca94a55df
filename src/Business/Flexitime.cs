/*
 * Wraps a FlexitimeDTO record as an entity, created either empty or around a DTO the caller
 * already holds.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Flexitime class
    /// </summary>
    public class Flexitime : IEntity<FlexitimeDTO>
    {
        #region Constructors
        public Flexitime()
        {
            // An empty DTO is created so that data is set from construction onward.
            data = new FlexitimeDTO();
        }
        public Flexitime(FlexitimeDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public FlexitimeDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
