/*
 * Holds a TemplateLabelsDTO in data, either a new empty instance or the caller's DTO kept as
 * given. There are no methods beyond the two constructors.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// TemplateLabels class
    /// </summary>
	public class TemplateLabels : IEntity<TemplateLabelsDTO>
    {
        #region Constructors
        public TemplateLabels()
        {
            data = new TemplateLabelsDTO();
        }
        public TemplateLabels(TemplateLabelsDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public TemplateLabelsDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
