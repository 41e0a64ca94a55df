/*
 * Maps one row of the Link_CMP2LOOK table, linking a string CMP code with an integer Look code.
 * Both are unique-key parts that together identify the row.
 */
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData;

namespace iTimeBusinessLayer.Data
{
    [TableMapping("Link_CMP2LOOK", null, null)]
    [Entity(typeof(Business.Link_CMP2LOOK))]
    public class Link_CMP2LOOKDTO : BaseObject<Link_CMP2LOOKDTO>, ILink_CMP2LOOKDTO
    {
        #region Constructors

        public Link_CMP2LOOKDTO() : base()
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Columns here use the shorter LC2LK_ prefix rather than one built from the full table
        /// suffix.
        /// </summary>
        [TableUniqueKey()]
        [DataMapping("LC2LK_CMP_Code",true)]
        public string LC2LK_CMP_Code { get; set; }
        [TableUniqueKey()]
        [DataMapping("LC2LK_Look_Code",true)]
        public int LC2LK_Look_Code { get; set; }
        #endregion
    }
}
