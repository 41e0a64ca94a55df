/*
 * Declares session access: list sessions by a criteria string with DataParameter values, request a
 * session by token and int timeout, or start one and report a login response.
 */
using iTimeBusinessLayer.Business;
using welrobex.Common.Data;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface IMainSessionRepository
    {
        List<MainSession> GetList(string criteria, params DataParameter[] parameters);
        MainSession RequestSession(string token, int timeout);
        /// <summary>
        /// The log-in response comes back through the out parameter alongside the returned session,
        /// so callers read both.
        /// </summary>
        MainSession Start(string directoryIdentifier, int validProduct, out string logInResponse);
    }
}
