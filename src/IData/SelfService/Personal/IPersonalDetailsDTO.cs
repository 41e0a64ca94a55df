/*
 * Settable personal-details record for one clock number, in three blocks: the employee's own
 * title, names, birth date, gender, address and phone numbers; a block of EMP_K members with name,
 * relationship, address lines, postcode, telephone and mobile; and a block of EMP_D members with
 * name, surgery, address lines, postcode, telephone and mobile.
 */
using System;

namespace iTimeBusinessLayer.IData.SelfService.Personal
{
    public interface IPersonalDetailsDTO
    {
        int EMP_ClockNumber { get; set; }
        /// <summary>
        /// Nullable&lt;int&gt; and Nullable&lt;DateTime&gt; are the long forms of int? and
        /// DateTime?, so EMP_TEM_Id and EMP_DOB may be unset.
        /// </summary>
        Nullable<int> EMP_TEM_Id { get; set; }
        string EMP_Title { get; set; }
        string EMP_Forename { get; set; }
        string EMP_Forename2 { get; set; }
        string EMP_Surname { get; set; }
        Nullable<System.DateTime> EMP_DOB { get; set; }
        /// <summary>
        /// EMP_Gender is a non-nullable char, so even an unknown value must be stored as some
        /// character.
        /// </summary>
        char EMP_Gender { get; set; }
        string EMP_Address1 { get; set; }
        string EMP_Address2 { get; set; }
        string EMP_Address3 { get; set; }
        string EMP_Address4 { get; set; }
        string EMP_Postcode { get; set; }
        string EMP_Telephone { get; set; }
        string EMP_Mobile { get; set; }
        string EMP_KIN_Name { get; set; }
        string EMP_KRelationship { get; set; }
        string EMP_KAddress1 { get; set; }
        string EMP_KAddress2 { get; set; }
        string EMP_KAddress3 { get; set; }
        string EMP_KAddress4 { get; set; }
        string EMP_KPostcode { get; set; }
        string EMP_KIN_Telephone { get; set; }
        string EMP_KMobile { get; set; }
        string EMP_DOC_Name { get; set; }
        string EMP_DSurgery { get; set; }
        string EMP_DAddress1 { get; set; }
        string EMP_DAddress2 { get; set; }
        string EMP_DAddress3 { get; set; }
        string EMP_DAddress4 { get; set; }
        /// <summary>
        /// EMP_DPostCode is capitalised differently from EMP_Postcode and EMP_KPostcode; mapping by
        /// name must use this exact spelling.
        /// </summary>
        string EMP_DPostCode { get; set; }
        string EMP_DOC_Telephone { get; set; }
        string EMP_DMobile { get; set; }


    }
}
