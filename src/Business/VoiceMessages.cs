/*
 * Holds one VoiceMessagesDTO record in data, blank or supplied. No loading or saving happens in
 * this class.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// VoiceMessages class
    /// </summary>
	public class VoiceMessages : IEntity<VoiceMessagesDTO>
    {
        #region Constructors
        /// <summary>
        /// Keeps data non-null from the start.
        /// </summary>
        public VoiceMessages()
        {
            data = new VoiceMessagesDTO();
        }
        public VoiceMessages(VoiceMessagesDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public VoiceMessagesDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
