/*
 * User logon validation, a licence warning check, RCU user counts, an SQL context call, and user
 * reads in full, core or single-user form.
 */
using iTimeBusinessLayer.Business;

namespace iTimeBusinessLayer.Repository
{
    public interface IUsersRepository
    {
        /// <summary>
        /// showMessage defaults to true when left out, but ignorePassword must always be passed.
        /// </summary>
        bool ValidateLogon(string userName, string password, bool ignorePassword, bool showMessage = true);
        bool CheckToShowLicenceWarningScreen();
        void SetSQLUserContextInfo();
        bool CheckUserNameExists(string userName);
        int GetCountOfRCUUsers();
        System.Collections.Generic.List<Users> GetListAllUsers();
        System.Collections.Generic.List<UsersCore> GetListAllUsersCore();
        Users GetUserDetails(string userName);
    }
}
