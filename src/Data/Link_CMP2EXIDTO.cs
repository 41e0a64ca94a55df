/*
 * Maps one row of the Link_CMP2EXI table as a string CMP code and integer EXI code. Both are
 * TableUniqueKey parts, so the row is identified by the pair.
 */
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData;

namespace iTimeBusinessLayer.Data
{
    [TableMapping("Link_CMP2EXI", null, null)]
    [Entity(typeof(Business.Link_CMP2EXI))]
    public class Link_CMP2EXIDTO : BaseObject<Link_CMP2EXIDTO>, ILink_CMP2EXIDTO
    {
        #region Constructors

        public Link_CMP2EXIDTO() : base()
        {
        }

        #endregion

        #region Properties

        [TableUniqueKey()]
        [DataMapping("LC2EXI_CMP_Code",true)]
        public string LC2EXI_CMP_Code { get; set; }
        /// <summary>
        /// Reads 0 on a new object, since nothing assigns it in the constructor.
        /// </summary>
        [TableUniqueKey()]
        [DataMapping("LC2EXI_EXI_Code",true)]
        public int LC2EXI_EXI_Code { get; set; }
        #endregion
    }
}
