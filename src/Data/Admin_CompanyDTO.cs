/*
 * Per-company form of the Admin setting row, sharing the BaseKeyWrite base. Two properties marked
 * TableUniqueKey, ADM_CMP_Code and ADM_Key, together identify a row that holds a string ADM_Value.
 */
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.Helper;
using iTimeBusinessLayer.IData;

namespace iTimeBusinessLayer.Data
{
    [TableMapping("Admin_Company")]
    [Entity(typeof(Business.Admin_Company))]
    public class Admin_CompanyDTO : BaseKeyWrite<Data.Admin_CompanyDTO>, IAdmin_CompanyDTO
    {
        [TableUniqueKey]
        [DataMapping("ADM_CMP_Code")]
        public string ADM_CMP_Code { get; set; }

        [TableUniqueKey]
        [DataMapping("ADM_Key")]
        public string ADM_Key { get; set; }

        [DataMapping("ADM_Value")]
        public string ADM_Value { get; set; }

        public Admin_CompanyDTO() : base()
        { }

        /// <summary>
        /// Stores key.ToString() as ADM_Key and the company as ADM_CMP_Code. ADM_Value stays null
        /// until it is set.
        /// </summary>
        public Admin_CompanyDTO(ADMINSettingEnabled key, string company) :
            this()
        {
            this.ADM_Key = key.ToString();
            this.ADM_CMP_Code = company;
        }
    }
}
