/*
 * Maps one row of the Link_CMP2DBL table, linking a string CMP code with an integer DBL code. The
 * two TableUniqueKey columns together identify the row.
 */
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData;

namespace iTimeBusinessLayer.Data
{
    [TableMapping("Link_CMP2DBL", null, null)]
    [Entity(typeof(Business.Link_CMP2DBL))]
    public class Link_CMP2DBLDTO : BaseObject<Link_CMP2DBLDTO>, ILink_CMP2DBLDTO
    {
        #region Constructors

        public Link_CMP2DBLDTO() : base()
        {
        }

        #endregion

        #region Properties

        [TableUniqueKey()]
        [DataMapping("LC2DBL_CMP_Code",true)]
        public string LC2DBL_CMP_Code { get; set; }
        /// <summary>
        /// As an int this key part is 0 on a fresh object until it is set.
        /// </summary>
        [TableUniqueKey()]
        [DataMapping("LC2DBL_DBL_Code",true)]
        public int LC2DBL_DBL_Code { get; set; }
        #endregion
    }
}
