/*
 * Wraps a Flexitime_CalculationsDTO record as an entity whose only member is the data property.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Flexitime_Calculations class
    /// </summary>
    public class Flexitime_Calculations : IEntity<Flexitime_CalculationsDTO>
    {
        #region Constructors
        public Flexitime_Calculations()
        {
            data = new Flexitime_CalculationsDTO();
        }
        public Flexitime_Calculations(Flexitime_CalculationsDTO dto)
        {
            // The given DTO is stored with no null check, so passing null leaves data null.
            data = dto;
        }
        #endregion
        #region Properties
        public Flexitime_CalculationsDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
