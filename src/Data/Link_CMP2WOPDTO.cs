/*
 * Represents one Link_CMP2WOP row as two string codes, both marked TableUniqueKey and DataMapping
 * true, and is linked to Business.Link_CMP2WOP through Entity.
 */
using welrobex.Common.Data;
namespace iTimeBusinessLayer.Data
{
    [DataAttributes.TableMapping("Link_CMP2WOP")]
    [Entity(typeof(Business.Link_CMP2WOP))]
    public class Link_CMP2WOPDTO : BaseObject<Link_CMP2WOPDTO>, IData.ILink_CMP2WOPDTO
    {
        /// <summary>
        /// Both codes are strings, so either one stays null until it is set.
        /// </summary>
        [DataAttributes.TableUniqueKey]
        [DataAttributes.DataMapping("LC2WOP_CMP_Code", true)]
        public string LC2WOP_CMP_Code { get; set; }

        [DataAttributes.TableUniqueKey]
        [DataAttributes.DataMapping("LC2WOP_WOP_Code", true)]
        public string LC2WOP_WOP_Code { get; set; }
    }
}
