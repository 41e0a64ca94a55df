/*
 * Maps one row of the Link_CMP2RAL table, linking a string CMP code with an integer RAL code. Both
 * properties are unique-key parts and identify the row only as a pair.
 */
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData;

namespace iTimeBusinessLayer.Data
{
    [TableMapping("Link_CMP2RAL", null, null)]
    [Entity(typeof(Business.Link_CMP2RAL))]
    public class Link_CMP2RALDTO : BaseObject<Link_CMP2RALDTO>, ILink_CMP2RALDTO
    {
        #region Constructors

        public Link_CMP2RALDTO() : base()
        {
        }

        #endregion

        #region Properties

        [TableUniqueKey()]
        [DataMapping("LC2RAL_CMP_Code",true)]
        public string LC2RAL_CMP_Code { get; set; }
        /// <summary>
        /// Starts at 0 on a fresh object until assigned or loaded.
        /// </summary>
        [TableUniqueKey()]
        [DataMapping("LC2RAL_RAL_Code",true)]
        public int LC2RAL_RAL_Code { get; set; }
        #endregion
    }
}
