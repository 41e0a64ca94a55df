/*
 * Wraps one VerificationMessagesDTO record so it can be passed around as an IEntity. This class
 * neither loads nor saves it.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// VerificationMessages class
    /// </summary>
	public class VerificationMessages : IEntity<VerificationMessagesDTO>
    {
        #region Constructors
        /// <summary>
        /// A blank record keeps data non-null until a real one is assigned.
        /// </summary>
        public VerificationMessages()
        {
            data = new VerificationMessagesDTO();
        }
        public VerificationMessages(VerificationMessagesDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public VerificationMessagesDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
