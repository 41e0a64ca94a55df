/*
 * Maps one row of the Link_CMP2ABP table, pairing a string CMP code with an integer ABP code. Both
 * properties carry TableUniqueKey, so the pair together identifies the row.
 */
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData;

namespace iTimeBusinessLayer.Data
{
    [TableMapping("Link_CMP2ABP", null, null)]
    [Entity(typeof(Business.Link_CMP2ABP))]
    public class Link_CMP2ABPDTO : BaseObject<Link_CMP2ABPDTO>, ILink_CMP2ABPDTO
    {
        #region Constructors

        public Link_CMP2ABPDTO() : base()
        {
        }

        #endregion

        #region Properties

        [TableUniqueKey()]
        [DataMapping("LC2ABP_CMP_Code",true)]
        public string LC2ABP_CMP_Code { get; set; }
        /// <summary>
        /// As an int, this half of the key reads 0 on a new object until it is assigned or loaded,
        /// because the constructor sets nothing.
        /// </summary>
        [TableUniqueKey()]
        [DataMapping("LC2ABP_ABP_Code",true)]
        public int LC2ABP_ABP_Code { get; set; }
        #endregion
    }
}
