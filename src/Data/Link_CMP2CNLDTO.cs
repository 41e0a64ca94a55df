/*
 * Maps one row of the Link_CMP2CNL table as a pair of a string CMP code and an integer CNL code.
 * Both properties are unique-key parts, so together they identify the row.
 */
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData;

namespace iTimeBusinessLayer.Data
{
    [TableMapping("Link_CMP2CNL", null, null)]
    [Entity(typeof(Business.Link_CMP2CNL))]
    public class Link_CMP2CNLDTO : BaseObject<Link_CMP2CNLDTO>, ILink_CMP2CNLDTO
    {
        #region Constructors

        public Link_CMP2CNLDTO() : base()
        {
        }

        #endregion

        #region Properties

        [TableUniqueKey()]
        [DataMapping("LC2CNL_CMP_Code",true)]
        public string LC2CNL_CMP_Code { get; set; }
        /// <summary>
        /// Reads 0 until assigned or loaded.
        /// </summary>
        [TableUniqueKey()]
        [DataMapping("LC2CNL_CNL_Code",true)]
        public int LC2CNL_CNL_Code { get; set; }
        #endregion
    }
}
