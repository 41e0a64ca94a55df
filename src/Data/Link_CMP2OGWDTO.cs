using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData;

namespace iTimeBusinessLayer.Data
{
    [TableMapping("Link_CMP2OGW", null, null)]
    [Entity(typeof(Business.Link_CMP2OGW))]
    public class Link_CMP2OGWDTO : BaseObject<Link_CMP2OGWDTO>, ILink_CMP2OGWDTO
    {
        #region Constructors

        public Link_CMP2OGWDTO() : base()
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Same column name as the CMP code in Link_CMP2OGD; only the table mapping tells the two
        /// apart.
        /// </summary>
        [TableUniqueKey()]
        [DataMapping("LC2O_CMP_Code",true)]
        public string LC2O_CMP_Code { get; set; }
        [TableUniqueKey()]
        [DataMapping("LC2O_OGW_Code",true)]
        public string LC2O_OGW_Code { get; set; }
        #endregion
    }
}
