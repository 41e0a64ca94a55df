/*
 * Maps one row of the Link_CMP2AGL table, linking a string CMP code to an integer AGL code. The
 * two TableUniqueKey columns together identify the row, and the empty constructor leaves both at
 * their type defaults.
 */
using iTimeBusinessLayer.Business;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData;

namespace iTimeBusinessLayer.Data
{
    [TableMapping("Link_CMP2AGL", null, null)]
    [Entity(typeof(Business.Link_CMP2AGL))]
    public class Link_CMP2AGLDTO : BaseObject<Link_CMP2AGLDTO>, ILink_CMP2AGLDTO
    {
        #region Constructors

        public Link_CMP2AGLDTO() : base()
        {
        }

        #endregion

        #region Properties

        [TableUniqueKey()]
        [DataMapping("LC2AGL_CMP_Code",true)]
        public string LC2AGL_CMP_Code { get; set; }
        /// <summary>
        /// Defaults to 0 on a fresh object, so a row built without setting it keys on AGL code 0.
        /// </summary>
        [TableUniqueKey()]
        [DataMapping("LC2AGL_AGL_Code",true)]
        public int LC2AGL_AGL_Code { get; set; }
        #endregion
    }
}
