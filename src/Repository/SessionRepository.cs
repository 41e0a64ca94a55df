using iTimeBusinessLayer.Business.SelfService;
using iTimeBusinessLayer.Data.SelfService;
using welrobex.Common.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace iTimeBusinessLayer.Repository
{
    /// <summary>
    /// Singleton repository for self-service login sessions. A session is active while SSS_End is
    /// NULL.
    /// </summary>
    public sealed class SessionRepository : ISessionRepository
    {
        private static object syncRoot = new object();
        private static volatile ISessionRepository instance;

        private SessionRepository()
        {

        }

        public static ISessionRepository Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new SessionRepository();
                    }
                }

                return instance;
            }
            set { instance = value; }
        }


        /// <summary>
        /// Loads an active session (no end) from a token.
        /// </summary>
        /// <param name="token"></param>
        /// <returns></returns>
        private Session LoadByToken(string token)
        {
            if (String.IsNullOrWhiteSpace(token))
            {
                return null;
            }

            // Ended sessions are excluded, so a token that has been closed never loads again.
            return DataLayer.GetDataLayer.GetObject<SessionDTO>(null, null, null, "WHERE SSS_Token = @token AND SSS_End IS NULL", null,
                new DataParameter("token", token, DataParameter.ParamDirection.Input)).Wrap();
        }


        /// <summary>
        /// Start a session for an authenticated user.
        /// </summary>
        /// <param name="directoryIdentifier"></param>
        /// <returns></returns>
        public Session Start(string directoryIdentifier, out string logInResponse, out Business.SelfService.Employee.SessionEmployee emp)
        {
            //Do we have a match
            logInResponse = "Invalid username or password.";
            // The first response is the default. It stays only if no later branch overwrites it.
            emp = Repository.SelfService.Employee.SessionEmployeeRepository.Instance.FromSelfServiceIdentifier(directoryIdentifier);
            Session retSession = null;

            if (emp != null)
            {
                // The leave date is compared by UTC date, so access stops on the leave day itself,
                // not the day after.
                if (emp.data.EMP_Left_Date != null && emp.data.EMP_Left_Date.Value.Date <= DateTime.UtcNow.Date)
                {
                    //Employee has left so no access
                    logInResponse = "You are no longer eligible to access Self Service.";
                }
                else
                {
                    var isLicencedSelfServicePlus = DBXConfigRepository.Instance.GetValueByKeyWithDefault(DBXLicenceType.Licence_Module_SS);
                    // Licence values other than exactly "Y", including null, deny the login.
                    if(isLicencedSelfServicePlus != null && isLicencedSelfServicePlus.Equals("Y"))
                    {
                        //Create the session
                        retSession = new Session(emp.data.EMP_ClockNumber);

                        //Save the session and return it
                        retSession.SaveRecord();

                        //Ensure we got an identifier
                        if (retSession.data.SSS_Id < 1)
                        {
                            // A save that produced no id is reported here, and the final check
                            // then returns null.
                            logInResponse = "Unable to login at this time, please try again later.";
                        }
                    } else
                    {
                        logInResponse = "You are not licenced to use Self Service.";
                    }
                }
            }
            else
            {
                logInResponse = "Unable to find employee.";
            }
            //Return the session or null if there was no login found
            return retSession?.data?.SSS_Id > 0 ? retSession : null;
        }


        /// <summary>
        /// Requests an active session for a token.
        /// </summary>
        /// <param name="token"></param>
        /// <param name="timeout"></param>
        /// <returns></returns>
        public Session RequestSession(string token, int timeout)
        {
            if (String.IsNullOrWhiteSpace(token))
            {
                return null;
            }

            //Do we have a session?
            Session session = LoadByToken(token);

            // session is not null-checked before HasData is called.
            if (session.HasData())
            {
                // The timeout is in minutes. With a timeout of 20, a gap of exactly 20 minutes
                // already ends the session.
                TimeSpan lastCommunicationSpan = DateTime.UtcNow.Subtract(session.data.SSS_LastCommunication);

                //Has it timed out since the communication?
                if (lastCommunicationSpan.TotalMinutes >= timeout)
                {
                    //End the session
                    session.End("Last Communication >= " + timeout + " minutes");
                }
                else
                {
                    //Update the session with a last communication date
                    session.data.SSS_LastCommunication = DateTime.UtcNow;
                    // Each successful request moves the idle window forward, so the timeout counts
                    // from the latest call.
                    session.SaveRecord();
                }

                //If there is an end timestamp then it's no longer active
                return session.data.SSS_End.HasValue ? null : session;
            }

            return null;
        }

        /// <summary>
        /// The criteria string is passed straight into the query. Values belong in parameters.
        /// </summary>
        public List<Session> GetList(string criteria, params DataParameter[] parameters)
        {
            return DataLayer.GetDataLayer.GetObjectList<SessionDTO>(null, null, criteria, null, parameters).Wrap();
        }
    }
}
