/*
 * Maps one row of the Link_CMP2MED table, pairing a string CMP code with an integer MED code. The
 * two TableUniqueKey properties together make up the row key.
 */
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData;

namespace iTimeBusinessLayer.Data
{
    [TableMapping("Link_CMP2MED", null, null)]
    [Entity(typeof(Business.Link_CMP2MED))]
    public class Link_CMP2MEDDTO : BaseObject<Link_CMP2MEDDTO>, ILink_CMP2MEDDTO
    {
        #region Constructors

        public Link_CMP2MEDDTO() : base()
        {
        }

        #endregion

        #region Properties

        [TableUniqueKey()]
        [DataMapping("LC2MED_CMP_Code",true)]
        public string LC2MED_CMP_Code { get; set; }
        /// <summary>
        /// Reads 0 until set, since the constructor leaves it at the int default.
        /// </summary>
        [TableUniqueKey()]
        [DataMapping("LC2MED_MED_Code",true)]
        public int LC2MED_MED_Code { get; set; }
        #endregion
    }
}
