/*
 * Represents one Link_CMP2ROT row as two string codes, both marked TableUniqueKey and DataMapping
 * true, and is linked to Business.Link_CMP2ROT through Entity.
 */
using welrobex.Common.Data;
namespace iTimeBusinessLayer.Data
{
    [DataAttributes.TableMapping("Link_CMP2ROT")]
    [Entity(typeof(Business.Link_CMP2ROT))]
    public class Link_CMP2ROTDTO : BaseObject<Link_CMP2ROTDTO>, IData.ILink_CMP2ROTDTO
    {
        /// <summary>
        /// Both codes are strings, so either one stays null until it is set.
        /// </summary>
        [DataAttributes.TableUniqueKey]
        [DataAttributes.DataMapping("LC2R_CMP_Code", true)]
        public string LC2R_CMP_Code { get; set; }

        [DataAttributes.TableUniqueKey]
        [DataAttributes.DataMapping("LC2R_ROT_Code", true)]
        public string LC2R_ROT_Code { get; set; }
    }
}
