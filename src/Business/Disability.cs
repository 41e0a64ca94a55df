/*
 * Wraps one DisabilityDTO record for IEntity callers, either a new blank DTO or one handed in;
 * nothing is loaded or saved here.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Disability class
    /// </summary>
	public class Disability : IEntity<DisabilityDTO>
    {
        #region Constructors
        /// <summary>
        /// Gives a blank record to fill in.
        /// </summary>
        public Disability()
        {
            data = new DisabilityDTO();
        }
        public Disability(DisabilityDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public DisabilityDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
