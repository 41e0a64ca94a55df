/*
 * Maps one row of the Link_CMP2CGR table, linking a string CMP code with an integer CGR ID. The
 * two TableUniqueKey properties together make up the row key.
 */
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData;

namespace iTimeBusinessLayer.Data
{
    [TableMapping("Link_CMP2CGR", null, null)]
    [Entity(typeof(Business.Link_CMP2CGR))]
    public class Link_CMP2CGRDTO : BaseObject<Link_CMP2CGRDTO>, ILink_CMP2CGRDTO
    {
        #region Constructors

        public Link_CMP2CGRDTO() : base()
        {
        }

        #endregion

        #region Properties

        [TableUniqueKey()]
        [DataMapping("LC2CGR_CMP_Code",true)]
        public string LC2CGR_CMP_Code { get; set; }
        /// <summary>
        /// Starts at 0 on a new object; the constructor assigns nothing.
        /// </summary>
        [TableUniqueKey()]
        [DataMapping("LC2CGR_CGR_ID",true)]
        public int LC2CGR_CGR_ID { get; set; }
        #endregion
    }
}
