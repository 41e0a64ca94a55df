/*
 * One method that returns a Windows user name string.
 */
namespace iTimeBusinessLayer.Repository
{
    public interface IUsers_SSORepository
    {
        string GetWindowsUsername();
    }
}
