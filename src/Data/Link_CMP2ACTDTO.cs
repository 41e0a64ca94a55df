/*
 * Maps one row of the Link_CMP2ACT table, linking a string CMP code to an integer ACT ID. The two
 * TableUniqueKey properties together form the row's key.
 */
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData;

namespace iTimeBusinessLayer.Data
{
    [TableMapping("Link_CMP2ACT", null, null)]
    [Entity(typeof(Business.Link_CMP2ACT))]
    public class Link_CMP2ACTDTO : BaseObject<Link_CMP2ACTDTO>, ILink_CMP2ACTDTO
    {
        #region Constructors

        public Link_CMP2ACTDTO() : base()
        {
        }

        #endregion

        #region Properties

        [TableUniqueKey()]
        [DataMapping("LC2ACT_CMP_Code",true)]
        public string LC2ACT_CMP_Code { get; set; }
        /// <summary>
        /// Named with ID rather than Code, matching its column; like the other int key parts here
        /// it starts at 0.
        /// </summary>
        [TableUniqueKey()]
        [DataMapping("LC2ACT_ACT_ID",true)]
        public int LC2ACT_ACT_ID { get; set; }
        #endregion
    }
}
