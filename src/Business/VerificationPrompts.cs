/*
 * Holds one VerificationPromptsDTO record in data, built blank or from a record the caller already
 * has.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// VerificationPrompts class
    /// </summary>
	public class VerificationPrompts : IEntity<VerificationPromptsDTO>
    {
        #region Constructors
        /// <summary>
        /// The reflection form of Wrap needs this public parameterless constructor to create the
        /// entity before it sets data.
        /// </summary>
        public VerificationPrompts()
        {
            data = new VerificationPromptsDTO();
        }
        public VerificationPrompts(VerificationPromptsDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public VerificationPromptsDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
