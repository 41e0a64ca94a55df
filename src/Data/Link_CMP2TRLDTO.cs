/*
 * Represents one Link_CMP2TRL row as a string code and an integer code, both marked TableUniqueKey
 * and DataMapping true, and is linked to Business.Link_CMP2TRL through Entity.
 */
using welrobex.Common.Data;
namespace iTimeBusinessLayer.Data
{
    [DataAttributes.TableMapping("Link_CMP2TRL")]
    [Entity(typeof(Business.Link_CMP2TRL))]
    public class Link_CMP2TRLDTO : BaseObject<Link_CMP2TRLDTO>, IData.ILink_CMP2TRLDTO
    {
        [DataAttributes.TableUniqueKey]
        [DataAttributes.DataMapping("LC2TRL_CMP_Code", true)]
        public string LC2TRL_CMP_Code { get; set; }

        /// <summary>
        /// As an int this defaults to 0 until it is set.
        /// </summary>
        [DataAttributes.TableUniqueKey]
        [DataAttributes.DataMapping("LC2TRL_TRL_Code", true)]
        public int LC2TRL_TRL_Code { get; set; }
    }
}
