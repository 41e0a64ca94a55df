/*
 * Declares a single sign-on name and a non-nullable char auto-logon value for the user given by
 * USR_Name.
 */
namespace iTimeBusinessLayer.IData
{
    public interface IUsers_SSODTO
    {
        string USR_Name { get; set; }
        char USR_SSO_AutoLogon { get; set; }
        string USR_SSO_Name { get; set; }
    }
}
