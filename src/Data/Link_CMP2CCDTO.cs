/*
 * Maps one row of the Link_CMP2CC table, where both halves of the composite key are strings: the
 * CMP code and the CC code.
 */
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData;

namespace iTimeBusinessLayer.Data
{
    [TableMapping("Link_CMP2CC", null, null)]
    [Entity(typeof(Business.Link_CMP2CC))]
    public class Link_CMP2CCDTO : BaseObject<Link_CMP2CCDTO>, ILink_CMP2CCDTO
    {
        #region Constructors

        public Link_CMP2CCDTO() : base()
        {
        }

        #endregion

        #region Properties

        [TableUniqueKey()]
        [DataMapping("LC2CC_CMP_Code",true)]
        public string LC2CC_CMP_Code { get; set; }
        /// <summary>
        /// Unlike most sibling link rows, this second key part is a string, so a new object holds
        /// null here rather than 0.
        /// </summary>
        [TableUniqueKey()]
        [DataMapping("LC2CC_CC_Code",true)]
        public string LC2CC_CC_Code { get; set; }
        #endregion
    }
}
