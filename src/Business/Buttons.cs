/*
 * Wraps one button DTO in data, built empty, around a given DTO, or loaded through the data layer
 * by code.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Buttons class
    /// </summary>
	public class Buttons : IEntity<ButtonsDTO>
    {
        #region Constructors
        public Buttons()
        {
            data = new ButtonsDTO();
        }
        public Buttons(ButtonsDTO dto)
        {
            data = dto;
        }
        public Buttons(string code)
        {
            // The code string goes to GetObject as the record key.
            data = DataLayer.GetDataLayer.GetObject<ButtonsDTO>(code);
        }
        #endregion
        #region Properties
        public ButtonsDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
