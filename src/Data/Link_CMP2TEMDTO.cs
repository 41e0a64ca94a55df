/*
 * Represents one Link_CMP2TEM row as a string code and an integer ID, both marked TableUniqueKey
 * and DataMapping true, and is linked to Business.Link_CMP2TEM through Entity.
 */
using welrobex.Common.Data;
namespace iTimeBusinessLayer.Data
{
    [DataAttributes.TableMapping("Link_CMP2TEM")]
    [Entity(typeof(Business.Link_CMP2TEM))]
    public class Link_CMP2TEMDTO : BaseObject<Link_CMP2TEMDTO>, IData.ILink_CMP2TEMDTO
    {
        [DataAttributes.TableUniqueKey]
        [DataAttributes.DataMapping("LC2TEM_CMP_Code", true)]
        public string LC2TEM_CMP_Code { get; set; }

        /// <summary>
        /// As an int this defaults to 0 until it is set.
        /// </summary>
        [DataAttributes.TableUniqueKey]
        [DataAttributes.DataMapping("LC2TEM_TEM_ID", true)]
        public int LC2TEM_TEM_ID { get; set; }
    }
}
