/*
 * Carries one TemplateLabelsGridDTO in the data property. The parameterless constructor creates an
 * empty DTO, and the other stores the supplied one without checks or loading.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;

namespace iTimeBusinessLayer.Business
{
    /// <summary>
    /// TemplateLabelsGrid class
    /// </summary>
	public class TemplateLabelsGrid : IEntity<TemplateLabelsGridDTO>
    {
        #region Constructors
        public TemplateLabelsGrid()
        {
            data = new TemplateLabelsGridDTO();
        }
        public TemplateLabelsGrid(TemplateLabelsGridDTO dto)
        {
            data = dto;
        }
        #endregion
        #region Properties
        public TemplateLabelsGridDTO data { get; set; }

        #endregion
        #region Methods
        #endregion
    }
}
