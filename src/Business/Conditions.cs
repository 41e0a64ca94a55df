/*
 * Wraps one ConditionsDTO record for use through IEntity, built either as a fresh empty DTO or
 * around one the caller already holds.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Conditions class
    /// </summary>
	public class Conditions : IEntity<ConditionsDTO>
    {
        #region Constructors
        /// <summary>
        /// Gives a blank record ready to be filled in.
        /// </summary>
        public Conditions()
        {
            data = new ConditionsDTO();
        }
        public Conditions(ConditionsDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public ConditionsDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
