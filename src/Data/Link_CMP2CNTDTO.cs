/*
 * Maps one row of the Link_CMP2CNT table, pairing a string CMP code with an integer CNT Id. Both
 * properties are marked TableUniqueKey and form the composite key together.
 */
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData;

namespace iTimeBusinessLayer.Data
{
    [TableMapping("Link_CMP2CNT", null, null)]
    [Entity(typeof(Business.Link_CMP2CNT))]
    public class Link_CMP2CNTDTO : BaseObject<Link_CMP2CNTDTO>, ILink_CMP2CNTDTO
    {
        #region Constructors

        public Link_CMP2CNTDTO() : base()
        {
        }

        #endregion

        #region Properties

        [TableUniqueKey()]
        [DataMapping("LC2CNT_CMP_Code",true)]
        public string LC2CNT_CMP_Code { get; set; }
        /// <summary>
        /// Column and property use Id with this casing; it starts at 0 on a new object.
        /// </summary>
        [TableUniqueKey()]
        [DataMapping("LC2CNT_CNT_Id",true)]
        public int LC2CNT_CNT_Id { get; set; }
        #endregion
    }
}
