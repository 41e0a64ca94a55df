/*
 * Maps one row of the Link_CMP2HLT table, linking a string CMP code with an integer HLT code. Both
 * properties are unique-key parts and identify the row together.
 */
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData;

namespace iTimeBusinessLayer.Data
{
    [TableMapping("Link_CMP2HLT", null, null)]
    [Entity(typeof(Business.Link_CMP2HLT))]
    public class Link_CMP2HLTDTO : BaseObject<Link_CMP2HLTDTO>, ILink_CMP2HLTDTO
    {
        #region Constructors

        public Link_CMP2HLTDTO() : base()
        {
        }

        #endregion

        #region Properties

        [TableUniqueKey()]
        [DataMapping("LC2HLT_CMP_Code",true)]
        public string LC2HLT_CMP_Code { get; set; }
        /// <summary>
        /// Starts at 0 until assigned or loaded.
        /// </summary>
        [TableUniqueKey()]
        [DataMapping("LC2HLT_HLT_Code",true)]
        public int LC2HLT_HLT_Code { get; set; }
        #endregion
    }
}
