/*
 * Describes a contact with an int id, name, title, description, email, fax and three phone
 * numbers.
 */
namespace iTimeBusinessLayer.IData
{
    public interface IContactsDTO
    {
        string CON_Description { get; set; }

        string CON_Email { get; set; }

        string CON_Fax { get; set; }

        int CON_Id { get; set; }

        /// <summary>
        /// Non-nullable bool, so an unset contact reads as not primary.
        /// </summary>
        bool CON_Is_Primary { get; set; }

        string CON_Name { get; set; }

        string CON_PhoneNumber_1 { get; set; }

        string CON_PhoneNumber_2 { get; set; }

        string CON_PhoneNumber_3 { get; set; }

        string CON_Title { get; set; }
    }
}
