/*
 * Maps one row of the Link_CMP2APL table, tying a string CMP code to an integer APL code. Both
 * properties are unique-key parts, so the combination identifies the row.
 */
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData;

namespace iTimeBusinessLayer.Data
{
    [TableMapping("Link_CMP2APL", null, null)]
    [Entity(typeof(Business.Link_CMP2APL))]
    public class Link_CMP2APLDTO : BaseObject<Link_CMP2APLDTO>, ILink_CMP2APLDTO
    {
        #region Constructors

        public Link_CMP2APLDTO() : base()
        {
        }

        #endregion

        #region Properties

        [TableUniqueKey()]
        [DataMapping("LC2APL_CMP_Code",true)]
        public string LC2APL_CMP_Code { get; set; }
        /// <summary>
        /// Reads 0 until set, since nothing in the constructor assigns it.
        /// </summary>
        [TableUniqueKey()]
        [DataMapping("LC2APL_APL_Code",true)]
        public int LC2APL_APL_Code { get; set; }
        #endregion
    }
}
