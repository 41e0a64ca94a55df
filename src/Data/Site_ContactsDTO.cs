/*
 * Holds one row of Site_Contacts, linking a site code with a contact Id, and ties it to the
 * Site_Contacts business type.
 */
using iTimeBusinessLayer.Business;
using iTimeBusinessLayer.IData;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeLanguage;


namespace iTimeBusinessLayer.Data
{
    [TableMapping("Site_Contacts", null, null)]
    [Entity(typeof(Site_Contacts))]
    public class Site_ContactsDTO : BaseObject<Site_ContactsDTO>, ISite_ContactsDTO
    {
        /// <summary>
        /// Unlike Site_AddressesDTO there is no own Id; the site code and contact Id together form
        /// the key.
        /// </summary>
        [TableUniqueKey]
        [DataMapping("SCO_SIT_Code", true, false, null, null)]
        public string SCO_SIT_Code { get; set; }

        [TableUniqueKey]
        [DataMapping("SCO_CON_Id", true, false, null, null)]
        public int SCO_CON_Id { get; set; }

        public Site_ContactsDTO()
        {
        }
    }
}
