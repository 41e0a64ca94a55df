/*
 * Maps one row of the Link_CMP2EMT table, pairing a string CMP code with an integer EMT Id. Both
 * properties carry TableUniqueKey and together identify the row.
 */
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData;

namespace iTimeBusinessLayer.Data
{
    [TableMapping("Link_CMP2EMT", null, null)]
    [Entity(typeof(Business.Link_CMP2EMT))]
    public class Link_CMP2EMTDTO : BaseObject<Link_CMP2EMTDTO>, ILink_CMP2EMTDTO
    {
        #region Constructors

        public Link_CMP2EMTDTO() : base()
        {
        }

        #endregion

        #region Properties

        [TableUniqueKey()]
        [DataMapping("LC2EMT_CMP_Code",true)]
        public string LC2EMT_CMP_Code { get; set; }
        /// <summary>
        /// Starts at 0; the constructor sets nothing, so both key parts hold type defaults until
        /// filled.
        /// </summary>
        [TableUniqueKey()]
        [DataMapping("LC2EMT_EMT_Id",true)]
        public int LC2EMT_EMT_Id { get; set; }
        #endregion
    }
}
