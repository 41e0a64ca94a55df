/*
 * Represents one Link_CMP2SAL row as a string code and an integer code, both marked TableUniqueKey
 * and DataMapping true, and is linked to Business.Link_CMP2SAL through Entity.
 */
using welrobex.Common.Data;
namespace iTimeBusinessLayer.Data
{
    [DataAttributes.TableMapping("Link_CMP2SAL")]
    [Entity(typeof(Business.Link_CMP2SAL))]
    public class Link_CMP2SALDTO : BaseObject<Link_CMP2SALDTO>, IData.ILink_CMP2SALDTO
    {
        [DataAttributes.TableUniqueKey]
        [DataAttributes.DataMapping("LC2SAL_CMP_Code", true)]
        public string LC2SAL_CMP_Code { get; set; }

        /// <summary>
        /// As an int this defaults to 0 until it is set.
        /// </summary>
        [DataAttributes.TableUniqueKey]
        [DataAttributes.DataMapping("LC2SAL_SAL_Code", true)]
        public int LC2SAL_SAL_Code { get; set; }
    }
}
