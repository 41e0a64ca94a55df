/*
 * Represents one Link_EIG2EXI row as two integers, an ID and a code, both marked TableUniqueKey
 * and DataMapping true, and is linked to Business.Link_EIG2EXI through Entity.
 */
using welrobex.Common.Data;
namespace iTimeBusinessLayer.Data
{
    [DataAttributes.TableMapping("Link_EIG2EXI")]
    [Entity(typeof(Business.Link_EIG2EXI))]
    public class Link_EIG2EXIDTO : BaseObject<Link_EIG2EXIDTO>, IData.ILink_EIG2EXIDTO
    {
        /// <summary>
        /// Both values are ints, so each defaults to 0 until it is set.
        /// </summary>
        [DataAttributes.TableUniqueKey]
        [DataAttributes.DataMapping("LEG2EI_EIG_ID", true)]
        public int LEG2EI_EIG_ID { get; set; }

        [DataAttributes.TableUniqueKey]
        [DataAttributes.DataMapping("LEG2EI_EXI_Code", true)]
        public int LEG2EI_EXI_Code { get; set; }
    }
}
