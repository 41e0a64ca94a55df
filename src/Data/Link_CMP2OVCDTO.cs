/*
 * Maps one row of the Link_CMP2OVC table, keyed by two strings, a CMP code and an OVC code, both
 * marked TableUniqueKey.
 */
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData;

namespace iTimeBusinessLayer.Data
{
    [TableMapping("Link_CMP2OVC", null, null)]
    [Entity(typeof(Business.Link_CMP2OVC))]
    public class Link_CMP2OVCDTO : BaseObject<Link_CMP2OVCDTO>, ILink_CMP2OVCDTO
    {
        #region Constructors

        public Link_CMP2OVCDTO() : base()
        {
        }

        #endregion

        #region Properties

        [TableUniqueKey()]
        [DataMapping("LC2OVC_CMP_Code",true)]
        public string LC2OVC_CMP_Code { get; set; }
        /// <summary>
        /// A string key part, so a new object holds null here rather than 0.
        /// </summary>
        [TableUniqueKey()]
        [DataMapping("LC2OVC_OVC_Code",true)]
        public string LC2OVC_OVC_Code { get; set; }
        #endregion
    }
}
