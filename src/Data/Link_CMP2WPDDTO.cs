/*
 * Represents one Link_CMP2WPD row as two string codes, both marked TableUniqueKey and DataMapping
 * true, and is linked to Business.Link_CMP2WPD through Entity.
 */
using welrobex.Common.Data;
namespace iTimeBusinessLayer.Data
{
    [DataAttributes.TableMapping("Link_CMP2WPD")]
    [Entity(typeof(Business.Link_CMP2WPD))]
    public class Link_CMP2WPDDTO : BaseObject<Link_CMP2WPDDTO>, IData.ILink_CMP2WPDDTO
    {
        /// <summary>
        /// Both codes are strings, so either one stays null until it is set.
        /// </summary>
        [DataAttributes.TableUniqueKey]
        [DataAttributes.DataMapping("LC2WPD_CMP_Code", true)]
        public string LC2WPD_CMP_Code { get; set; }

        [DataAttributes.TableUniqueKey]
        [DataAttributes.DataMapping("LC2WPD_WPD_Code", true)]
        public string LC2WPD_WPD_Code { get; set; }
    }
}
