/*
 * Declares session reads by criteria, a token-based request with an int timeout, and a start that
 * returns a Session.
 */
using welrobex.Common.Data;
using iTimeBusinessLayer.Business.SelfService;
using iTimeBusinessLayer.Business.SelfService.Employee;
using System.Collections.Generic;

namespace iTimeBusinessLayer.Repository
{
    public interface ISessionRepository
    {
        List<Session> GetList(string criteria, params DataParameter[] parameters);

        Session RequestSession(string token, int timeout);

        /// <summary>
        /// Also hands back a login response string and a SessionEmployee through out parameters.
        /// </summary>
        Session Start(string directoryIdentifier, out string logInResponse, out SessionEmployee emp);
    }
}
