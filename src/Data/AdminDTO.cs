/*
 * Key–value setting row keyed by the string ADM_Key and built on BaseKeyWrite rather than
 * BaseObject. The key's DataMapping has no second argument, unlike the integer keys in the other
 * records.
 */
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.Business;using iTimeBusinessLayer.Helper;

namespace iTimeBusinessLayer.Data
{
    [TableMapping("Admin")]
    [Entity(typeof(Business.Admin))]
    public class AdminDTO : BaseKeyWrite<Data.AdminDTO>, IData.IAdminDTO
    {
        [TableUniqueKey]
        [DataMapping("ADM_Key")]
        public string ADM_Key { get; set; }

        [DataMapping("ADM_Value")]
        public string ADM_Value { get; set; }
        public AdminDTO() : base()
        { }
    }
}
