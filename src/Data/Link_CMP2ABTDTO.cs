/*
 * Maps one row of the Link_CMP2ABT table as a CMP code and ABT code pair. Both are marked
 * TableUniqueKey, so neither column identifies a row alone.
 */
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData;

namespace iTimeBusinessLayer.Data
{
    [TableMapping("Link_CMP2ABT", null, null)]
    [Entity(typeof(Business.Link_CMP2ABT))]
    public class Link_CMP2ABTDTO : BaseObject<Link_CMP2ABTDTO>, ILink_CMP2ABTDTO
    {
        #region Constructors

        public Link_CMP2ABTDTO() : base()
        {
        }

        #endregion

        #region Properties

        [TableUniqueKey()]
        [DataMapping("LC2ABT_CMP_Code",true)]
        public string LC2ABT_CMP_Code { get; set; }
        /// <summary>
        /// Integer half of the key; it starts at 0, while the string half starts as null, until
        /// values are set.
        /// </summary>
        [TableUniqueKey()]
        [DataMapping("LC2ABT_ABT_Code",true)]
        public int LC2ABT_ABT_Code { get; set; }
        #endregion
    }
}
