/*
 * Represents one Link_CMP2ZON row as two string codes, both marked TableUniqueKey and DataMapping
 * true, and is linked to Business.Link_CMP2ZON through Entity.
 */
using welrobex.Common.Data;
namespace iTimeBusinessLayer.Data
{
    [DataAttributes.TableMapping("Link_CMP2ZON")]
    [Entity(typeof(Business.Link_CMP2ZON))]
    public class Link_CMP2ZONDTO : BaseObject<Link_CMP2ZONDTO>, IData.ILink_CMP2ZONDTO
    {
        /// <summary>
        /// Both codes are strings, so either one stays null until it is set.
        /// </summary>
        [DataAttributes.TableUniqueKey]
        [DataAttributes.DataMapping("LC2ZON_CMP_Code", true)]
        public string LC2ZON_CMP_Code { get; set; }

        [DataAttributes.TableUniqueKey]
        [DataAttributes.DataMapping("LC2ZON_ZON_Code", true)]
        public string LC2ZON_ZON_Code { get; set; }
    }
}
