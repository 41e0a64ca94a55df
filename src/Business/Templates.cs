/*
 * Wraps a TemplatesDTO as an entity. Data is either freshly created and empty or the caller's DTO
 * as passed, and no persistence happens in this class.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// Templates class
    /// </summary>
	public class Templates : IEntity<TemplatesDTO>
    {
        #region Constructors
        public Templates()
        {
            data = new TemplatesDTO();
        }
        public Templates(TemplatesDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public TemplatesDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
