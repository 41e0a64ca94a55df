/*
 * Maps one row of the Link_CMP2JBT table, pairing a string CMP code with an integer JBT code. The
 * two TableUniqueKey properties together form the row's key.
 */
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData;

namespace iTimeBusinessLayer.Data
{
    [TableMapping("Link_CMP2JBT", null, null)]
    [Entity(typeof(Business.Link_CMP2JBT))]
    public class Link_CMP2JBTDTO : BaseObject<Link_CMP2JBTDTO>, ILink_CMP2JBTDTO
    {
        #region Constructors

        public Link_CMP2JBTDTO() : base()
        {
        }

        #endregion

        #region Properties

        [TableUniqueKey()]
        [DataMapping("LC2JBT_CMP_Code",true)]
        public string LC2JBT_CMP_Code { get; set; }
        /// <summary>
        /// As an int, reads 0 on a fresh object until set.
        /// </summary>
        [TableUniqueKey()]
        [DataMapping("LC2JBT_JBT_Code",true)]
        public int LC2JBT_JBT_Code { get; set; }
        #endregion
    }
}
