/*
 * Represents one Link_CMP2SKP row as a string code and an integer code, both marked TableUniqueKey
 * and DataMapping true, and is linked to Business.Link_CMP2SKP through Entity.
 */
using welrobex.Common.Data;
namespace iTimeBusinessLayer.Data
{
    [DataAttributes.TableMapping("Link_CMP2SKP")]
    [Entity(typeof(Business.Link_CMP2SKP))]
    public class Link_CMP2SKPDTO : BaseObject<Link_CMP2SKPDTO>, IData.ILink_CMP2SKPDTO
    {
        [DataAttributes.TableUniqueKey]
        [DataAttributes.DataMapping("LC2SKP_CMP_Code", true)]
        public string LC2SKP_CMP_Code { get; set; }

        /// <summary>
        /// As an int this defaults to 0 until it is set.
        /// </summary>
        [DataAttributes.TableUniqueKey]
        [DataAttributes.DataMapping("LC2SKP_SKP_Code", true)]
        public int LC2SKP_SKP_Code { get; set; }
    }
}
