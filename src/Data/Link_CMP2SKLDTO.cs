/*
 * Represents one Link_CMP2SKL row as a string code and an integer code, both marked TableUniqueKey
 * and DataMapping true, and is linked to Business.Link_CMP2SKL through Entity.
 */
using welrobex.Common.Data;
namespace iTimeBusinessLayer.Data
{
    [DataAttributes.TableMapping("Link_CMP2SKL")]
    [Entity(typeof(Business.Link_CMP2SKL))]
    public class Link_CMP2SKLDTO : BaseObject<Link_CMP2SKLDTO>, IData.ILink_CMP2SKLDTO
    {
        [DataAttributes.TableUniqueKey]
        [DataAttributes.DataMapping("LC2SKL_CMP_Code", true)]
        public string LC2SKL_CMP_Code { get; set; }

        /// <summary>
        /// As an int this defaults to 0 until it is set.
        /// </summary>
        [DataAttributes.TableUniqueKey]
        [DataAttributes.DataMapping("LC2SKL_SKL_Code", true)]
        public int LC2SKL_SKL_Code { get; set; }
    }
}
