/*
 * Maps one row of the Link_CMP2DOC table, tying a string CMP code to an integer DOC code. The two
 * TableUniqueKey properties together form the row's key.
 */
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData;

namespace iTimeBusinessLayer.Data
{
    [TableMapping("Link_CMP2DOC", null, null)]
    [Entity(typeof(Business.Link_CMP2DOC))]
    public class Link_CMP2DOCDTO : BaseObject<Link_CMP2DOCDTO>, ILink_CMP2DOCDTO
    {
        #region Constructors

        public Link_CMP2DOCDTO() : base()
        {
        }

        #endregion

        #region Properties

        [TableUniqueKey()]
        [DataMapping("LC2DOC_CMP_Code",true)]
        public string LC2DOC_CMP_Code { get; set; }
        /// <summary>
        /// Reads 0 on a new object until a value is assigned or loaded.
        /// </summary>
        [TableUniqueKey()]
        [DataMapping("LC2DOC_DOC_Code",true)]
        public int LC2DOC_DOC_Code { get; set; }
        #endregion
    }
}
