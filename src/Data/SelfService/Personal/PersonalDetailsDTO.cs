/*
 * Maps an employee's personal details in the Employees table, keyed by clock number. Most
 * properties also carry a display attribute giving a label, a section name, a true/false flag and
 * a data format. There are four sections: Personal, Next Of Kin, Doctor & Medical and
 * Miscellaneous. The first three each repeat the same pattern of four address lines, postcode,
 * telephone and mobile. Only the clock number and EMP_TEM_Id have no display attribute.
 */
using iTimeBusinessLayer.Business.SelfService.Personal;
using iTimeBusinessLayer.IData.SelfService.Personal;
using welrobex.Common.Data;
using welrobex.Common.Data.DataAttributes;
using System;

namespace iTimeBusinessLayer.Data.SelfService.Personal
{

    /// <summary>
    /// Maps the same Employees table as EmployeeForAbsenceDTO and SessionEmployeeDTO, each of which
    /// covers its own set of columns from it.
    /// </summary>
    [TableMapping("Employees")]
    [Entity(typeof(PersonalDetails))]
    public class PersonalDetailsDTO : BaseObject<PersonalDetailsDTO>, IPersonalDetailsDTO
    {
        public PersonalDetailsDTO()
        {
            // Sets the date of birth to null, so a new object has no date until one is loaded or
            // entered, instead of a default DateTime value.
            EMP_DOB = null;
        }
 

        #region Mapped

        /// <summary>
        /// The clock number is the table key and has no display attribute, so it is not among the
        /// labelled fields.
        /// </summary>
        [TableUniqueKey]
        [DataMapping("EMP_ClockNumber", false)]
        public int EMP_ClockNumber { get; set; }

        /// <summary>
        /// Mapped to a column but, unlike the properties below it, given no display attribute.
        /// </summary>
        [DataMapping("EMP_TEM_Id")]
        public Nullable<int> EMP_TEM_Id { get; set; }

        /// <summary>
        /// The display arguments are, in order, label, section, flag and format. Here the flag is
        /// false, as it is for most properties.
        /// </summary>
        [PersonalDetailDisplay("Title:", "Personal", false, PersonalDetailDataFormat.Text)]
        [DataMapping("EMP_Title")]
        public string EMP_Title { get; set; }

        /// <summary>
        /// Forename, Surname and Gender are the only properties whose third display argument is
        /// true.
        /// </summary>
        [PersonalDetailDisplay("Forename:", "Personal", true, PersonalDetailDataFormat.Text)]
        [DataMapping("EMP_Forename")]
        public string EMP_Forename { get; set; }

        [PersonalDetailDisplay("Middle Name:", "Personal", false, PersonalDetailDataFormat.Text)]
        [DataMapping("EMP_Forename2")]
        public string EMP_Forename2 { get; set; }

        [PersonalDetailDisplay("Surname:", "Personal", true, PersonalDetailDataFormat.Text)]
        [DataMapping("EMP_Surname")]
        public string EMP_Surname { get; set; }

        /// <summary>
        /// Date of birth is the only property with the Date format. It is nullable, so an unknown
        /// date is held as null.
        /// </summary>
        [PersonalDetailDisplay("Date Of Birth:", "Personal", false, PersonalDetailDataFormat.Date)]
        [DataMapping("EMP_DOB")]
        public Nullable<DateTime> EMP_DOB { get; set; }

        /// <summary>
        /// Gender is a non-nullable char, so an unset value is the null character rather than null.
        /// It is the only property with the Dropdown format.
        /// </summary>
        [PersonalDetailDisplay("Gender:", "Personal", true, PersonalDetailDataFormat.Dropdown)]
        [DataMapping("EMP_Gender")]
        public char EMP_Gender { get; set; }

        /// <summary>
        /// The address lines, postcode, telephone and mobile here reuse the same labels in the Next
        /// Of Kin and Doctor &amp; Medical sections, so only the section argument tells them apart.
        /// </summary>
        [PersonalDetailDisplay("Address Line 1:", "Personal", false, PersonalDetailDataFormat.Text)]
        [DataMapping("EMP_Address1")]
        public string EMP_Address1 { get; set; }

        [PersonalDetailDisplay("Address Line 2:", "Personal", false, PersonalDetailDataFormat.Text)]
        [DataMapping("EMP_Address2")]
        public string EMP_Address2 { get; set; }

        [PersonalDetailDisplay("Address Line 3:", "Personal", false, PersonalDetailDataFormat.Text)]
        [DataMapping("EMP_Address3")]
        public string EMP_Address3 { get; set; }

        [PersonalDetailDisplay("Address Line 4:", "Personal", false, PersonalDetailDataFormat.Text)]
        [DataMapping("EMP_Address4")]
        public string EMP_Address4 { get; set; }

        /// <summary>
        /// In each of the three sections, postcodes use the PostalCode format and telephone and
        /// mobile numbers use PhoneNumber. The other text columns use Text.
        /// </summary>
        [PersonalDetailDisplay("Postcode", "Personal", false, PersonalDetailDataFormat.PostalCode)]
        [DataMapping("EMP_Postcode")]
        public string EMP_Postcode { get; set; }

        [PersonalDetailDisplay("Telephone:", "Personal", false, PersonalDetailDataFormat.PhoneNumber)]
        [DataMapping("EMP_Telephone")]
        public string EMP_Telephone { get; set; }

        [PersonalDetailDisplay("Mobile:", "Personal", false, PersonalDetailDataFormat.PhoneNumber)]
        [DataMapping("EMP_Mobile")]
        public string EMP_Mobile { get; set; }

        /// <summary>
        /// Next of kin columns use either a KIN_ or a K prefix in their names, yet all belong to
        /// the Next Of Kin section.
        /// </summary>
        [PersonalDetailDisplay("Name:", "Next Of Kin", false, PersonalDetailDataFormat.Text)]
        [DataMapping("EMP_KIN_Name")]
        public string EMP_KIN_Name { get; set; }

        [PersonalDetailDisplay("Relationship:", "Next Of Kin", false, PersonalDetailDataFormat.Text)]
        [DataMapping("EMP_KRelationship")]
        public string EMP_KRelationship { get; set; }

        [PersonalDetailDisplay("Address Line 1:", "Next Of Kin", false, PersonalDetailDataFormat.Text)]
        [DataMapping("EMP_KAddress1")]
        public string EMP_KAddress1 { get; set; }

        [PersonalDetailDisplay("Address Line 2:", "Next Of Kin", false, PersonalDetailDataFormat.Text)]
        [DataMapping("EMP_KAddress2")]
        public string EMP_KAddress2 { get; set; }

        [PersonalDetailDisplay("Address Line 3:", "Next Of Kin", false, PersonalDetailDataFormat.Text)]
        [DataMapping("EMP_KAddress3")]
        public string EMP_KAddress3 { get; set; }

        [PersonalDetailDisplay("Address Line 4:", "Next Of Kin", false, PersonalDetailDataFormat.Text)]
        [DataMapping("EMP_KAddress4")]
        public string EMP_KAddress4 { get; set; }

        [PersonalDetailDisplay("Postcode:", "Next Of Kin", false, PersonalDetailDataFormat.PostalCode)]
        [DataMapping("EMP_KPostcode")]
        public string EMP_KPostcode { get; set; }

        [PersonalDetailDisplay("Telephone:", "Next Of Kin", false, PersonalDetailDataFormat.PhoneNumber)]
        [DataMapping("EMP_KIN_Telephone")]
        public string EMP_KIN_Telephone { get; set; }

        [PersonalDetailDisplay("Mobile:", "Next Of Kin", false, PersonalDetailDataFormat.PhoneNumber)]
        [DataMapping("EMP_KMobile")]
        public string EMP_KMobile { get; set; }

        /// <summary>
        /// Doctor columns likewise mix a DOC_ and a D prefix. The surgery entry has no matching
        /// field in the Personal or Next Of Kin sections.
        /// </summary>
        [PersonalDetailDisplay("Name:", "Doctor & Medical", false, PersonalDetailDataFormat.Text)]
        [DataMapping("EMP_DOC_Name")]
        public string EMP_DOC_Name { get; set; }

        [PersonalDetailDisplay("Surgery:", "Doctor & Medical", false, PersonalDetailDataFormat.Text)]
        [DataMapping("EMP_DSurgery")]
        public string EMP_DSurgery { get; set; }

        [PersonalDetailDisplay("Address Line 1:", "Doctor & Medical", false, PersonalDetailDataFormat.Text)]
        [DataMapping("EMP_DAddress1")]
        public string EMP_DAddress1 { get; set; }

        [PersonalDetailDisplay("Address Line 2:", "Doctor & Medical", false, PersonalDetailDataFormat.Text)]
        [DataMapping("EMP_DAddress2")]
        public string EMP_DAddress2 { get; set; }

        [PersonalDetailDisplay("Address Line 3:", "Doctor & Medical", false, PersonalDetailDataFormat.Text)]
        [DataMapping("EMP_DAddress3")]
        public string EMP_DAddress3 { get; set; }

        [PersonalDetailDisplay("Address Line 4:", "Doctor & Medical", false, PersonalDetailDataFormat.Text)]
        [DataMapping("EMP_DAddress4")]
        public string EMP_DAddress4 { get; set; }

        [PersonalDetailDisplay("Postcode:", "Doctor & Medical", false, PersonalDetailDataFormat.PostalCode)]
        [DataMapping("EMP_DPostCode")]
        public string EMP_DPostCode { get; set; }

        [PersonalDetailDisplay("Telephone:", "Doctor & Medical", false, PersonalDetailDataFormat.PhoneNumber)]
        [DataMapping("EMP_DOC_Telephone")]
        public string EMP_DOC_Telephone { get; set; }

        [PersonalDetailDisplay("Mobile:", "Doctor & Medical", false, PersonalDetailDataFormat.PhoneNumber)]
        [DataMapping("EMP_DMobile")]
        public string EMP_DMobile { get; set; }

        /// <summary>
        /// The six custom columns share the Miscellaneous section. Each is labelled only by its
        /// number and uses the Text format.
        /// </summary>
        [PersonalDetailDisplay("Custom1:", "Miscellaneous", false, PersonalDetailDataFormat.Text)]
        [DataMapping("EMP_GCustom1")]
        public string EMP_GCustom1 { get; set; }

        [PersonalDetailDisplay("Custom2:", "Miscellaneous", false, PersonalDetailDataFormat.Text)]
        [DataMapping("EMP_GCustom2")]
        public string EMP_GCustom2 { get; set; }

        [PersonalDetailDisplay("Custom3:", "Miscellaneous", false, PersonalDetailDataFormat.Text)]
        [DataMapping("EMP_GCustom3")]
        public string EMP_GCustom3 { get; set; }

        [PersonalDetailDisplay("Custom4:", "Miscellaneous", false, PersonalDetailDataFormat.Text)]
        [DataMapping("EMP_GCustom4")]
        public string EMP_GCustom4 { get; set; }

        [PersonalDetailDisplay("Custom5:", "Miscellaneous", false, PersonalDetailDataFormat.Text)]
        [DataMapping("EMP_GCustom5")]
        public string EMP_GCustom5 { get; set; }

        /// <summary>
        /// Last of the six custom fields, so it closes the Miscellaneous section and the list of
        /// displayed properties.
        /// </summary>
        [PersonalDetailDisplay("Custom6:", "Miscellaneous", false, PersonalDetailDataFormat.Text)]
        [DataMapping("EMP_GCustom6")]
        public string EMP_GCustom6 { get; set; }

        #endregion Mapped
    }
}
