/*
 * Declares lower-case read-write grid row properties, using System.Drawing.Color for back and fore
 * colours alongside string field, label and tab values.
 */
using System.Drawing;

namespace iTimeBusinessLayer.IData
{
    public interface ITemplateLabelsGridDTO
    {
        Color backcolor { get; set; }
        string field { get; set; }
        Color forecolor { get; set; }
        string label { get; set; }
        string tab { get; set; }
    }
}
