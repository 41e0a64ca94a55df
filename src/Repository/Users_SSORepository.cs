using System;
using System.Collections.Generic;
using iTimeBusinessLayer.Data;
using iTimeBusinessLayer.Helper;
using welrobex.Common.Data;
using static welrobex.Common.Data.DataLayer;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// The Windows (single sign-on) names of the users.
    /// </summary>
    public sealed class Users_SSORepository : IUsers_SSORepository
    {
        private static volatile IUsers_SSORepository instance;
        private static object syncRoot = new Object();

        private Users_SSORepository() { }

        public static IUsers_SSORepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new Users_SSORepository();
                    }
                }

                return instance;
            }
            set { instance = value; }
        }

        /// <summary>
        /// The Windows user name held for the signed-in user; null when none is held.
        /// </summary>
        public string GetWindowsUsername()
        {
            Users_SSODTO sso = BaseKeyWrite<Users_SSODTO>.GetInstance(iTimeSettingsHelper.GetiTimeUserName());

            return sso == null ? null : sso.USR_SSO_Name;
        }
    }
}
