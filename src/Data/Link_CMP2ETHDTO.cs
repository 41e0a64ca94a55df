/*
 * Maps one row of the Link_CMP2ETH table, linking a string CMP code to an integer ETH code. The
 * two unique-key columns together make up the composite key.
 */
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData;

namespace iTimeBusinessLayer.Data
{
    [TableMapping("Link_CMP2ETH", null, null)]
    [Entity(typeof(Business.Link_CMP2ETH))]
    public class Link_CMP2ETHDTO : BaseObject<Link_CMP2ETHDTO>, ILink_CMP2ETHDTO
    {
        #region Constructors

        public Link_CMP2ETHDTO() : base()
        {
        }

        #endregion

        #region Properties

        [TableUniqueKey()]
        [DataMapping("LC2ETH_CMP_Code",true)]
        public string LC2ETH_CMP_Code { get; set; }
        /// <summary>
        /// Defaults to 0 on a fresh object until set.
        /// </summary>
        [TableUniqueKey()]
        [DataMapping("LC2ETH_ETH_Code",true)]
        public int LC2ETH_ETH_Code { get; set; }
        #endregion
    }
}
