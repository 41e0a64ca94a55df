/*
 * Represents one Link_ORG2CGR row as two integer IDs, both marked TableUniqueKey and DataMapping
 * true, and is linked to Business.Link_ORG2CGR through Entity.
 */
using welrobex.Common.Data;
namespace iTimeBusinessLayer.Data
{
    [DataAttributes.TableMapping("Link_ORG2CGR")]
    [Entity(typeof(Business.Link_ORG2CGR))]
    public class Link_ORG2CGRDTO : BaseObject<Link_ORG2CGRDTO>, IData.ILink_ORG2CGRDTO
    {
        /// <summary>
        /// Both IDs are ints, so each defaults to 0 until it is set.
        /// </summary>
        [DataAttributes.TableUniqueKey]
        [DataAttributes.DataMapping("LO2C_ORG_ID", true)]
        public int LO2C_ORG_ID { get; set; }

        [DataAttributes.TableUniqueKey]
        [DataAttributes.DataMapping("LO2C_CGR_ID", true)]
        public int LO2C_CGR_ID { get; set; }
    }
}
