/*
 * Wraps a MobileNumbersDTO record as an entity, created either empty or around a given DTO.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// MobileNumbers class
    /// </summary>
    public class MobileNumbers : IEntity<MobileNumbersDTO>
    {
        #region Constructors
        public MobileNumbers()
        {
            data = new MobileNumbersDTO();
        }
        public MobileNumbers(MobileNumbersDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        /// <summary>
        /// The setter is public, so callers can swap the wrapped record after construction.
        /// </summary>
        public MobileNumbersDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
