/*
 * Represents one Link_CMP2SKT row as a string code and an integer code, both marked TableUniqueKey
 * and DataMapping true, and is linked to Business.Link_CMP2SKT through Entity.
 */
using welrobex.Common.Data;
namespace iTimeBusinessLayer.Data
{
    [DataAttributes.TableMapping("Link_CMP2SKT")]
    [Entity(typeof(Business.Link_CMP2SKT))]
    public class Link_CMP2SKTDTO : BaseObject<Link_CMP2SKTDTO>, IData.ILink_CMP2SKTDTO
    {
        [DataAttributes.TableUniqueKey]
        [DataAttributes.DataMapping("LC2SKT_CMP_Code", true)]
        public string LC2SKT_CMP_Code { get; set; }

        /// <summary>
        /// As an int this defaults to 0 until it is set.
        /// </summary>
        [DataAttributes.TableUniqueKey]
        [DataAttributes.DataMapping("LC2SKT_SKT_Code", true)]
        public int LC2SKT_SKT_Code { get; set; }
    }
}
