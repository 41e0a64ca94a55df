/*
 * One logon check that also hands back a terminal code.
 */
namespace iTimeBusinessLayer.Repository
{
    public interface ITerminal_UserRepository
    {
        bool ValidateLogon(string userName, string password, out string ter_code);
    }
}
