/*
 * Holds one grid entry of field, tab, label and two System.Drawing colours. It has no table or
 * column mappings and no base class, only the Entity link to TemplateLabelsGrid.
 */
using welrobex.Common;
using welrobex.Common.Data;
using System.ComponentModel.DataAnnotations;
using welrobex.Common.Data.DataAttributes;
using System.Net.Mail;
using iTimeBusinessLayer.Helper;
using System.Drawing;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.IData;

namespace iTimeBusinessLayer.Data
{
  [Entity(typeof(iTimeBusinessLayer.Business.TemplateLabelsGrid))]
  public class TemplateLabelsGridDTO : ITemplateLabelsGridDTO
  {
    public string field { get; set; }
    public string tab { get; set; }
    public string label { get; set; }
    public Color forecolor { get; set; }
    public Color backcolor { get; set; }

    /// <summary>
    /// Leaves the three strings null and both colours at Color.Empty.
    /// </summary>
    public TemplateLabelsGridDTO()
    {
    }


  }
}
