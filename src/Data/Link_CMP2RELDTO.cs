/*
 * Represents one Link_CMP2REL row as a string code and an integer code, both marked TableUniqueKey
 * and DataMapping true, and is linked to Business.Link_CMP2REL through Entity.
 */
using welrobex.Common.Data;
namespace iTimeBusinessLayer.Data
{
    [DataAttributes.TableMapping("Link_CMP2REL")]
    [Entity(typeof(Business.Link_CMP2REL))]
    public class Link_CMP2RELDTO : BaseObject<Link_CMP2RELDTO>, IData.ILink_CMP2RELDTO
    {
        [DataAttributes.TableUniqueKey]
        [DataAttributes.DataMapping("LC2REL_CMP_Code", true)]
        public string LC2REL_CMP_Code { get; set; }

        /// <summary>
        /// As an int this defaults to 0 until it is set.
        /// </summary>
        [DataAttributes.TableUniqueKey]
        [DataAttributes.DataMapping("LC2REL_REL_Code", true)]
        public int LC2REL_REL_Code { get; set; }
    }
}
