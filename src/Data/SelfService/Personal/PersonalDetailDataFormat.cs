/*
 * Input kinds a personal detail field can take; Text is value 0, so an unset value reads as Text.
 */
namespace iTimeBusinessLayer.Data.SelfService.Personal
{
    public enum PersonalDetailDataFormat
    {
        Text,
        Date,
        PhoneNumber,
        EmailAddress,
        PostalCode,
        Dropdown
    }
}
