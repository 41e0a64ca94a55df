/*
 * Represents one Link_CMP2SCH row as two string codes, both marked TableUniqueKey and DataMapping
 * true, and is linked to Business.Link_CMP2SCH through Entity.
 */
using welrobex.Common.Data;
namespace iTimeBusinessLayer.Data
{
    [DataAttributes.TableMapping("Link_CMP2SCH")]
    [Entity(typeof(Business.Link_CMP2SCH))]
    public class Link_CMP2SCHDTO : BaseObject<Link_CMP2SCHDTO>, IData.ILink_CMP2SCHDTO
    {
        /// <summary>
        /// Both codes are strings, so either one stays null until it is set.
        /// </summary>
        [DataAttributes.TableUniqueKey]
        [DataAttributes.DataMapping("LC2SCH_CMP_Code", true)]
        public string LC2SCH_CMP_Code { get; set; }

        [DataAttributes.TableUniqueKey]
        [DataAttributes.DataMapping("LC2SCH_SCH_Code", true)]
        public string LC2SCH_SCH_Code { get; set; }
    }
}
