/*
 * Declares one parameterless read returning TemplateLabelsGrid rows.
 */
using iTimeBusinessLayer.Business;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface ITemplateLabelsGridRepository
    {
        List<TemplateLabelsGrid> GetListBlankLabels();
    }
}
