/*
 * Wraps a TrainingTemplateListGridDTO, with no load, check, save or delete of its own.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Repository;
using iTimeBusinessLayer.Helper;

namespace iTimeBusinessLayer.Business
{
    public class TrainingTemplateListGrid : IEntity<TrainingTemplateListGridDTO>
    {
        public TrainingTemplateListGrid()
        {
            this.data = new TrainingTemplateListGridDTO();
        }

        public TrainingTemplateListGrid(TrainingTemplateListGridDTO dto)
        {
            this.data = dto;
        }
        public TrainingTemplateListGridDTO data { get; set; }

    }
}
