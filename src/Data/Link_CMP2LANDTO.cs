/*
 * Maps one row of the Link_CMP2LAN table as a string CMP code and integer LAN code pair. Both
 * properties carry TableUniqueKey and form the key together.
 */
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData;

namespace iTimeBusinessLayer.Data
{
    [TableMapping("Link_CMP2LAN", null, null)]
    [Entity(typeof(Business.Link_CMP2LAN))]
    public class Link_CMP2LANDTO : BaseObject<Link_CMP2LANDTO>, ILink_CMP2LANDTO
    {
        #region Constructors

        public Link_CMP2LANDTO() : base()
        {
        }

        #endregion

        #region Properties

        [TableUniqueKey()]
        [DataMapping("LC2LAN_CMP_Code",true)]
        public string LC2LAN_CMP_Code { get; set; }
        /// <summary>
        /// Defaults to 0 on a new object until a value is assigned or loaded.
        /// </summary>
        [TableUniqueKey()]
        [DataMapping("LC2LAN_LAN_Code",true)]
        public int LC2LAN_LAN_Code { get; set; }
        #endregion
    }
}
