/*
 * Defines two mappings. ContactsDTO covers a row of the Contacts table, keyed on CON_Id, with
 * title, name, description, a primary flag, three phone numbers, email and fax.
 * Contact_AddressesDTO covers the Contact_Addresses table and holds only a contact id and an
 * address id. Only ContactsDTO carries an Entity attribute.
 */
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using iTimeBusinessLayer.IData;
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Data
{
    [TableMapping("Contacts")]
    [Entity(typeof(Business.Contacts))]
    public class ContactsDTO : BaseObject<ContactsDTO>, IContactsDTO
    {
        #region Field Mappings
        [TableUniqueKey()]
        [DataMapping("CON_Id", false)]
        public int CON_Id { get; set; }


        [DataMapping("CON_Title", true)]
        public string CON_Title { get; set; }


        [DataMapping("CON_Name", true)]
        public string CON_Name { get; set; }


        [DataMapping("CON_Description", true)]
        public string CON_Description { get; set; }


        /// <summary>
        /// CON_Is_Primary is a plain bool, so it cannot hold null, and a new contact reads false
        /// until the flag is set.
        /// </summary>
        [DataMapping("CON_Is_Primary", true)]
        public bool CON_Is_Primary { get; set; }


        [DataMapping("CON_PhoneNumber_1", true)]
        public string CON_PhoneNumber_1 { get; set; }


        [DataMapping("CON_PhoneNumber_2", true)]
        public string CON_PhoneNumber_2 { get; set; }


        [DataMapping("CON_PhoneNumber_3", true)]
        public string CON_PhoneNumber_3 { get; set; }


        [DataMapping("CON_Email", true)]
        public string CON_Email { get; set; }


        [DataMapping("CON_Fax", true)]
        public string CON_Fax { get; set; }


        #endregion


    }


    /// <summary>
    /// Because the key is the pair, the same contact id can appear in several rows, each with a
    /// different address id.
    /// </summary>
    [TableMapping("Contact_Addresses")]
    public class Contact_AddressesDTO : BaseObject<Contact_AddressesDTO>, IContact_AddressesDTO
    {
        #region Field Mappings
        /// <summary>
        /// CAD_CON_Id and CAD_ADD_Id both carry the key attribute, so the key is the pair of ids.
        /// </summary>
        [TableUniqueKey()]
        [DataMapping("CAD_CON_Id", true)]
        public int CAD_CON_Id { get; set; }


        [TableUniqueKey()]
        [DataMapping("CAD_ADD_Id", true)]
        public int CAD_ADD_Id { get; set; }


        #endregion


    }
}
