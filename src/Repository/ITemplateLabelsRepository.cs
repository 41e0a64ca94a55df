/*
 * Declares an add, a delete and a read of TemplateLabels, all keyed by an int template id.
 */
using iTimeBusinessLayer.Business;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface ITemplateLabelsRepository
    {
        /// <summary>
        /// Takes both the existing label and a new label, plus a mandatory flag.
        /// </summary>
        void Add(int templateId, string fieldname, string label, string newLabel, bool mandatory);
        void DeleteTemplateLabelsByTemplate(int id);
        List<TemplateLabels> GetListTemplateLabelsByTemplate(int id);
    }
}
