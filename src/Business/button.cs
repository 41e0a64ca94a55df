/*
 * Wraps one ButtonDTO record in the entity type button, which adds nothing beyond the data
 * property.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// button class
    /// </summary>
	public class button : IEntity<ButtonDTO>
    {
        #region Constructors
        /// <summary>
        /// Keeps data non-null from construction.
        /// </summary>
        public button()
        {
            data = new ButtonDTO();
        }
        public button(ButtonDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public ButtonDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
