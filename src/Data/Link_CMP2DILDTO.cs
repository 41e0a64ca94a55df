/*
 * Maps one row of the Link_CMP2DIL table as a string CMP code and integer DIL code pair. Both are
 * unique-key parts, so neither identifies the row alone.
 */
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData;

namespace iTimeBusinessLayer.Data
{
    [TableMapping("Link_CMP2DIL", null, null)]
    [Entity(typeof(Business.Link_CMP2DIL))]
    public class Link_CMP2DILDTO : BaseObject<Link_CMP2DILDTO>, ILink_CMP2DILDTO
    {
        #region Constructors

        public Link_CMP2DILDTO() : base()
        {
        }

        #endregion

        #region Properties

        [TableUniqueKey()]
        [DataMapping("LC2DIL_CMP_Code",true)]
        public string LC2DIL_CMP_Code { get; set; }
        /// <summary>
        /// Starts at 0, because the empty constructor leaves it at the int default.
        /// </summary>
        [TableUniqueKey()]
        [DataMapping("LC2DIL_DIL_Code",true)]
        public int LC2DIL_DIL_Code { get; set; }
        #endregion
    }
}
