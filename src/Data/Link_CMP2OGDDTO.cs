/*
 * Maps one row of the Link_CMP2OGD table, where both composite key parts are strings: the CMP code
 * and the OGD code.
 */
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData;

namespace iTimeBusinessLayer.Data
{
    [TableMapping("Link_CMP2OGD", null, null)]
    [Entity(typeof(Business.Link_CMP2OGD))]
    public class Link_CMP2OGDDTO : BaseObject<Link_CMP2OGDDTO>, ILink_CMP2OGDDTO
    {
        #region Constructors

        public Link_CMP2OGDDTO() : base()
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// The column names use the LC2O_ prefix, and the CMP column name is the same one
        /// Link_CMP2OGW maps.
        /// </summary>
        [TableUniqueKey()]
        [DataMapping("LC2O_CMP_Code",true)]
        public string LC2O_CMP_Code { get; set; }
        [TableUniqueKey()]
        [DataMapping("LC2O_OGD_Code",true)]
        public string LC2O_OGD_Code { get; set; }
        #endregion
    }
}
